using System;
using Nokia.Omsi.Data;

namespace Nokia.Omsi
{
    /// <summary>
    /// The UserInteractionEventArgs class inherits from EventArgs class and carries a question
    /// of the module to the user. The listener answers it by setting
    /// <see cref="ChoiceIdResult"/> and, for dialogs that ask for text, <see cref="TextResult"/>.
    /// </summary>
    public class UserInteractionEventArgs : EventArgs
    {
        /// <summary>
        /// The question of the module.
        /// </summary>
        private UserInteraction userInteraction;

        /// <summary>
        /// Id of the choice the user made.
        /// </summary>
        private int choiceIdResult;

        /// <summary>
        /// Text the user entered.
        /// </summary>
        private string textResult;

        /// <summary>
        /// Initializes a new instance of the UserInteractionEventArgs class.
        /// </summary>
        /// <param name="userInteraction">The question of the module.</param>
        public UserInteractionEventArgs(UserInteraction userInteraction)
        {
            this.userInteraction = userInteraction;
        }

        /// <summary>
        /// Gets the question of the module.
        /// </summary>
        public UserInteraction UserInteraction
        {
            get { return this.userInteraction; }
        }

        /// <summary>
        /// Gets or sets the id of the choice the user made; it is sent back to the module.
        /// </summary>
        public int ChoiceIdResult
        {
            get { return this.choiceIdResult; }
            set { this.choiceIdResult = value; }
        }

        /// <summary>
        /// Gets or sets the text the user entered; it is sent back to the module, as an empty
        /// string when left null.
        /// </summary>
        public string TextResult
        {
            get { return this.textResult; }
            set { this.textResult = value; }
        }
    }
}
