using System;
using System.Text;

namespace Nokia.Omsi
{
	/// <summary>
	/// The ModuleUpgradeStatusChangedEventArgs class inherits from EventArgs
	/// class and represents an event with time estimate of module upgrade.
	/// </summary>
	public class ModuleUpgradeStatusChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Time estimate of module upgrade.
		/// </summary>
		private TimeSpan timeEstimate;

		/// <summary>
		/// Initializes a new instance of the ModuleUpgradeStatusChangedEventArgs class.
		/// </summary>
		/// <param name="timeEstimate">Time estimate of module upgrade.</param>
		public ModuleUpgradeStatusChangedEventArgs(TimeSpan timeEstimate)
		{
			// Set property.
			this.timeEstimate = timeEstimate;
		}

		/// <summary>
		/// Gets time estimate of module upgrade.
		/// </summary>
		public TimeSpan TimeEstimate
		{
			// TimeEstimate is a value type, so callers always get their own copy.
			get { return timeEstimate; }
		}

        /// <summary>
        /// Returns a textual representation of ModuleUpgradeStatusChangedEventArgs.
        /// </summary>
        /// <returns>String that represents a ModuleUpgradeStatusChangedEventArgs object.</returns>
        public override string ToString()
		{
			// The output begins with the base ToString text, which is the type name.
			StringBuilder sb = new StringBuilder();

			// Add own members to string.
			sb.Append(base.ToString()).Append(Environment.NewLine)
			  .AppendFormat("Time estimate: {0}, ",TimeEstimate);

			// Return string.
			return sb.ToString();
		}
	}
}
