using System.Resources;

namespace PDFShared.Classes
{
    /// <summary>
    /// Gives the library's own texts (MyResources.resx) to the classes that look them up by key.
    /// </summary>
    public class MyResources
    {
        #region Public Fields

        public static readonly MyResources Instance = new MyResources();

        #endregion Public Fields

        #region Private Fields

        private readonly ResourceManager resourceManager = new ResourceManager("PDFShared.Classes.MyResources", typeof(MyResources).Assembly);

        #endregion Private Fields

        #region Public Methods

        public ResourceManager GetDefaultResourceManager()
        {
            return resourceManager;
        }

        #endregion Public Methods
    }
}
