using System;
using System.Collections.Generic;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// A question the module asks the user during an action.
    /// </summary>
    public sealed class UserInteraction
    {
        /// <summary>
        /// Code of the dialog.
        /// </summary>
        private readonly int dialogCode;

        /// <summary>
        /// Type of the dialog.
        /// </summary>
        private readonly int dialogType;

        /// <summary>
        /// Title of the dialog.
        /// </summary>
        private readonly string dialogTitle;

        /// <summary>
        /// Message of the dialog.
        /// </summary>
        private readonly string dialogMessage;

        /// <summary>
        /// Additional texts of the dialog.
        /// </summary>
        private readonly string[] texts;

        /// <summary>
        /// Answers the dialog offers.
        /// </summary>
        private readonly ChoiceSet choiceSet;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserInteraction"/> class.
        /// </summary>
        /// <param name="dialogCode">Code of the dialog.</param>
        /// <param name="dialogType">Type of the dialog.</param>
        /// <param name="dialogTitle">Title of the dialog.</param>
        /// <param name="dialogMessage">Message of the dialog.</param>
        /// <param name="texts">Additional texts of the dialog; null is taken as none.</param>
        /// <param name="choiceSet">Answers the dialog offers, as the module sends them.</param>
        public UserInteraction(
            int dialogCode,
            int dialogType,
            string dialogTitle,
            string dialogMessage,
            string[] texts,
            int choiceSet)
        {
            this.dialogCode = dialogCode;
            this.dialogType = dialogType;
            this.dialogTitle = dialogTitle;
            this.dialogMessage = dialogMessage;
            // Copied in so that later changes to the caller's array do not reach this object.
            this.texts = texts == null ? new string[0] : (string[])texts.Clone();
            // A value outside the enumeration is kept as it is; such a dialog gets no automatic
            // answer.
            this.choiceSet = (ChoiceSet)Enum.ToObject(typeof(ChoiceSet), choiceSet);
        }

        /// <summary>
        /// Gets the code of the dialog.
        /// </summary>
        public int DialogCode
        {
            get { return this.dialogCode; }
        }

        /// <summary>
        /// Gets the type of the dialog.
        /// </summary>
        public int DialogType
        {
            get { return this.dialogType; }
        }

        /// <summary>
        /// Gets the title of the dialog.
        /// </summary>
        public string DialogTitle
        {
            get { return this.dialogTitle; }
        }

        /// <summary>
        /// Gets the message of the dialog.
        /// </summary>
        public string DialogMessage
        {
            get { return this.dialogMessage; }
        }

        /// <summary>
        /// Gets a copy of the additional texts of the dialog.
        /// </summary>
        public IList<string> Texts
        {
            get { return (string[])this.texts.Clone(); }
        }

        /// <summary>
        /// Gets the answers the dialog offers.
        /// </summary>
        public ChoiceSet ChoiceSet
        {
            get { return this.choiceSet; }
        }

        /// <summary>
        /// Returns a textual representation of the user interaction.
        /// </summary>
        /// <returns>String that represents the user interaction.</returns>
        public override string ToString()
        {
            return string.Format(
                "Dialog code: {1}, Dialog type: {2}, Choice set: {3}{0}Title: {4}{0}Message: {5}{0}Texts: {6}",
                Environment.NewLine,
                this.dialogCode,
                this.dialogType,
                this.choiceSet,
                this.dialogTitle,
                this.dialogMessage,
                string.Join(", ", this.texts));
        }
    }
}
