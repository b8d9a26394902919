using System;
using System.Text;
using Nokia.Omsi.Data;

namespace Nokia.Omsi
{
    /// <summary>
    /// The ProgressEventArgs class inherits from EventArgs class and carries a progress report
    /// of a running action.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Progress report of the action.
        /// </summary>
        private ProgressReport progressReport;

        /// <summary>
        /// Initializes a new instance of the ProgressEventArgs class.
        /// </summary>
        /// <param name="progressReport">Progress report of the action.</param>
        public ProgressEventArgs(ProgressReport progressReport)
        {
            this.progressReport = progressReport;
        }

        /// <summary>
        /// Gets the progress report of the action.
        /// </summary>
        public ProgressReport ProgressReport
        {
            get { return this.progressReport; }
        }

        /// <summary>
        /// Returns a textual representation of ProgressEventArgs.
        /// </summary>
        /// <returns>String that represents a ProgressEventArgs object.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.ToString()).Append(Environment.NewLine)
              .Append(this.progressReport);
            return sb.ToString();
        }
    }
}
