/*
 * A rain gauge installation adds no fields of its own; it sets the type to IT_RAIN and compares
 * using the shared installation fields only.
 */
using System;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class RainInstallation : Installation
    {
        public RainInstallation() : base()
        {
            type = InstallationType.IT_RAIN;
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
