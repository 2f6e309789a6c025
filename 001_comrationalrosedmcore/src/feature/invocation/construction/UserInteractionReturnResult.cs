namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>  Implements the IUserInteractionReturnResult class
	/// </summary>
    internal class UserInteractionReturnResult : IUserInteractionReturnResult
    {
        /// <summary>  General method for determining whether this Return Result indicates that the
        /// "OK" button was pressed (or that the specified end-user input was available for some
        /// other reason.)
        /// </summary>
        virtual public bool Ok
        {
            // Each flag tests for exactly one value, so a result matches at most one of Ok,
            // Cancel, Yes, No and Stop. Any value outside 1, 2, 4, 8 and 16 (including 0) makes
            // all five false.
            get
            {
                // The values are powers of two, but equality is tested rather than a bit mask, so
                // a combined value such as 3 reads as neither Ok nor Cancel.
                return (userInteractionReturnResult == 1);
            }
        }

        /// <summary>  General method for determining whether this Return Result indicates that the
        /// "Cancel" button was pressed (or that the specified end-user input was not available for some
        /// other reason.)
        /// </summary>
        virtual public bool Cancel
        {
            get
            {
                return (userInteractionReturnResult == 2);
            }
        }

        /// <summary>  General method for determining whether this Return Result indicates that the
        /// "Yes" button was pressed.
        /// </summary>
        virtual public bool Yes
        {
            get
            {
                return (userInteractionReturnResult == 4);
            }
        }

        /// <summary>  General method for determining whether this Return Result indicates that the
        /// "No" button was pressed.
        /// </summary>
        virtual public bool No
        {
            get
            {
                return (userInteractionReturnResult == 8);
            }
        }

        /// <summary>  General method for determining whether this Return Result indicates that the
        /// "Stop" button was pressed.
        /// </summary>
        virtual public bool Stop
        {
            get
            {
                return (userInteractionReturnResult == 16);
            }
        }

        /// <summary>  Constructs the UserInteractionReturnResult object, setting it to the given value.
        /// </summary>
        internal UserInteractionReturnResult(int userInteractionReturnResult)
        {
            // The value is stored unchecked; an unknown code is kept and simply matches no flag.
            this.userInteractionReturnResult = userInteractionReturnResult;
        }

        /// <summary>  The internal numeric value of this UserInteractionReturnResult object.
        /// </summary>
        private int userInteractionReturnResult;
    }
}
