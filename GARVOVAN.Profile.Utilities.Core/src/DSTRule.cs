/*
 * Holds one DSTRule: a float Delta, a Start to End span, and two DSTTransitionTime values for
 * TransitionStart and TransitionEnd. Every field has a default, so a new rule can be used without
 * setting anything. Equals compares all five fields and hands the two transition times to
 * DSTTransitionTime.Equals.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Core
{
    public class DSTRule
    {

        private float delta = 1f;
        /// <summary>
        /// Start defaults to midnight, 1 January 1970.
        /// </summary>
        private DateTime start = new DateTime(1970, 1, 1);
        /// <summary>
        /// DateTime.Now is evaluated as each instance is created. Two rules built at different
        /// moments therefore differ in End, and Equals treats them as unequal until End is set.
        /// </summary>
        private DateTime end = DateTime.Now;
        private DSTTransitionTime transitionStart = new DSTTransitionTime();
        private DSTTransitionTime transitionEnd = new DSTTransitionTime();

        #region Default Constructor

        public DSTRule()
        {
        }

        #endregion Default Constructor

        #region Properties

        public float Delta
        {
            get { return delta; }
            set { delta = value; }
        }

        public DateTime Start
        {
            get { return start; }
            set { start = value; }
        }

        public DateTime End
        {
            get { return end; }
            set { end = value; }
        }

        public DSTTransitionTime TransitionStart
        {
            get { return transitionStart; }
            set { transitionStart = value; }
        }

        public DSTTransitionTime TransitionEnd
        {
            get { return transitionEnd; }
            set { transitionEnd = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns true only for another DSTRule whose five fields all match. If this rule's
        /// TransitionStart or TransitionEnd has been set to null, comparing it throws
        /// NullReferenceException.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = false;
            if (obj != null && obj is DSTRule)
            {
                DSTRule rule = (DSTRule)obj;
                if ((delta == rule.delta) &&
                    (end == rule.end) &&
                    (Start == rule.start) &&
                    (transitionStart.Equals(rule.transitionStart)) &&
                    (transitionEnd.Equals(rule.transitionEnd)))
                {
                    equal = true;
                }
            }
            return equal;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion Methods
    }
}
