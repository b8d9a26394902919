using System;

namespace Nokia.Omsi
{
    /// <summary>
    /// The StartupProgressEventArgs class inherits from EventArgs class and reports the progress
    /// of starting the OMSI framework.
    /// </summary>
    public class StartupProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Startup progress in percent.
        /// </summary>
        private int progress;

        /// <summary>
        /// Description of the current startup step.
        /// </summary>
        private string text;

        /// <summary>
        /// Initializes a new instance of the StartupProgressEventArgs class.
        /// </summary>
        /// <param name="progress">Startup progress in percent.</param>
        /// <param name="text">Description of the current startup step.</param>
        public StartupProgressEventArgs(int progress, string text)
        {
            this.progress = progress;
            this.text = text;
        }

        /// <summary>
        /// Gets the startup progress in percent.
        /// </summary>
        public int Progress
        {
            get { return this.progress; }
        }

        /// <summary>
        /// Gets the description of the current startup step.
        /// </summary>
        public string Text
        {
            get { return this.text; }
        }
    }
}
