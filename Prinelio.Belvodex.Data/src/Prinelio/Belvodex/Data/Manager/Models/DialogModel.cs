/*
 * Holds what DialogViewHost needs to build a dialog: the view creator, the title, and the client
 * width and height. All values are fixed after construction.
 */
using Prinelio.Belvodex.Data.Manager.ViewCreators;

namespace Prinelio.Belvodex.Data.Manager.Models
{
    public class DialogModel
    {
        #region Constructors and Destructors

        public DialogModel(IViewCreator view, string title, int width, int height)
        {
            View = view;
            Title = title;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// The finalizer drops the reference to the view creator.
        /// </summary>
        ~DialogModel()
        {
            View = null;
        }

        #endregion

        #region Properties

        public IViewCreator View { get; private set; }

        public string Title { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        #endregion
    }
}
