using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    /// <summary>
    /// This class is a derivation of System.EventArgs, and implements a 
    /// status bar update event.
    /// </summary>
    public class PP_StatusBarUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored exactly as given; neither text nor progress is range-checked or
        /// null-checked here.
        /// </summary>
        private readonly string szText;
        private readonly int nProgress;

        /// <summary>
        /// Enables access to the constructor.
        /// </summary>
        public PP_StatusBarUpdateEventArgs(string Text, int Progress)
        {
            szText = Text;
            nProgress = Progress;
        }

        /// <summary>
        /// Enables access to the string text.
        /// </summary>
        public string Action
        {
            get { return szText; }
        }

        /// <summary>
        /// Enables access to the int-Progress
        /// </summary>
        public int Progress
        {
            get { return nProgress; }
        }

    } //Class

    /// <summary>
    /// This class will be used in Status-Bar updates (especially during log inserts)
    /// It will mainly contain a double string parameter
    /// </summary>
    public class PP_StatusBarUpdateExEventArgs : EventArgs
    {
        /// <summary>
        /// Like PP_StatusBarUpdateEventArgs, but also carries an item count, kept as a string so
        /// the caller decides its formatting.
        /// </summary>
        private readonly string szText;
        private readonly string szItemCount;
        private readonly int nProgress;

        /// <summary>
        /// Enables access to the constructor.
        /// </summary>
        public PP_StatusBarUpdateExEventArgs(string Text, string ItemCount, int Progress)
        {
            szText = Text;
            nProgress = Progress;
            // The assignment order differs from the parameter order; each field still takes its
            // matching argument.
            szItemCount = ItemCount;
        }

        /// <summary>
        /// Enables access to the first string text.
        /// </summary>
        public string Action
        {
            get { return szText; }
        }

        /// <summary>
        /// Enables access to the second  string text.
        /// </summary>
        public string ItemCount
        {
            get { return szItemCount; }
        }

        /// <summary>
        /// Enables access to the int-Progress
        /// </summary>
        public int Progress
        {
            get { return nProgress; }
        }

    } //Class

}
