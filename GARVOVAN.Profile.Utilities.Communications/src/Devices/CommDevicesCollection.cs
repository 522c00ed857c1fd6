/*
 * Keeps CommDevice objects in a CollectionBase list, whose add and remove methods accept only that
 * type.
 */
using System.Collections;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
    public class CommDevicesCollection : CollectionBase
    {

        public CommDevicesCollection()
        {
        }

        public void Add(CommDevice cd)
        {
            this.List.Add(cd);
        }

        public void Remove(CommDevice cd)
        {
            // CollectionBase throws ArgumentException when the device is not in the list.
            this.List.Remove(cd);
        }

    }
}
