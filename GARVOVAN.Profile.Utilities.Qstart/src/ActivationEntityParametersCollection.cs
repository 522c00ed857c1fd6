/*
 * Subclasses ArrayList without adding members and is hidden from COM, so items are stored as
 * object and must be cast when read.
 */
using System.Collections;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// A collection of ActivationEntityParameter objects.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class ActivationEntityParametersCollection : System.Collections.ArrayList
    {
        public ActivationEntityParametersCollection()
        {

        }        
    }
}
