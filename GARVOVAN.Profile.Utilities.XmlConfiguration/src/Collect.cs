/*
 * Holds collection settings: an on/off flag for automatic collection, its start time, and a manual
 * start and end time, with value equality over all four. Each time field starts at DateTime.Now
 * when the object is built, so two fresh instances made at different moments are not equal until
 * the times are set.
 */
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class Collect
    {
        #region Variables

        private bool autoCollect = false;
        private DateTime autoCollectStartTime = DateTime.Now;
        private DateTime manualCollectStartTime = DateTime.Now;
        private DateTime manualCollectEndTime = DateTime.Now;

        #endregion Variables

        public Collect()
        {
        }

        public bool AutoCollect
        {
            get { return autoCollect; }
            set { autoCollect = value; }
        }

        public DateTime AutoCollectStartTime
        {
            get { return autoCollectStartTime; }
            set { autoCollectStartTime = value; }
        }

        public DateTime ManualCollectStartTime
        {
            get { return manualCollectStartTime; }
            set { manualCollectStartTime = value; }
        }

        public DateTime ManualCollectEndTime
        {
            get { return manualCollectEndTime; }
            set { manualCollectEndTime = value; }
        }

        /// <summary>
        /// Overriding System.Object.Equals(object)
        /// </summary>
        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is Collect)
            {
                var collect = (Collect)obj;
                // DateTime equality compares ticks only, so values that differ only in Kind still
                // match, while a difference of one tick makes the whole object unequal.
                if (autoCollect == collect.autoCollect &&
                    autoCollectStartTime == collect.autoCollectStartTime &&
                    manualCollectEndTime == collect.manualCollectEndTime &&
                    manualCollectStartTime == collect.manualCollectStartTime)
                {
                    equals = true;
                }
            }
            return equals;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
