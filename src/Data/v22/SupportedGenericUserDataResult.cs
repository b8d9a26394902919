using System;
using System.Collections.Generic;

namespace Nokia.Omsi.Data.v22
{
    /// <summary>
    /// Class, which holds the supported generic user data as a list of strings.
    /// </summary>
    public sealed class SupportedGenericUserDataResult
    {
        /// <summary>
        /// Supported generic user data.
        /// </summary>
        private string[] resultData;

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedGenericUserDataResult"/> class.
        /// </summary>
        /// <param name="resultData">Supported generic user data.</param>
        public SupportedGenericUserDataResult(string[] resultData)
        {
            if (resultData == null)
            {
                throw new ArgumentNullException ("resultData");
            }

            // Copied in so that later changes to the caller's array do not reach this object.
            this.resultData = new string[resultData.Length];
            resultData.CopyTo(this.resultData, 0); ;
        }

        /// <summary>
        /// Returns supported generic user data.
        /// </summary>
        public IList<string> Result
        {
            get
            {
                // A new copy is returned on every read, so changes made by callers never reach the
                // stored list.
                string[] copyOfResultData = new string[resultData.Length];
                resultData.CopyTo(copyOfResultData, 0);

                return copyOfResultData;
            }
        }
    }
}
