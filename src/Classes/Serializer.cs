using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace PDFShared.Classes
{
    /// <summary>
    /// Stores settings and state as JSON files. Newtonsoft's default object creation is kept on
    /// purpose: objects a constructor already made are filled in, not replaced, so lists built
    /// from them (the profile's task slots) see what the file holds.
    /// </summary>
    public class Serializer
    {
        #region Private Fields

        private readonly string path;

        #endregion Private Fields

        #region Public Constructors

        public Serializer(string path)
        {
            this.path = path;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// False when the file is missing or cannot be read; value is then the type's default.
        /// </summary>
        public bool Load<T>(out T value)
        {
            value = default(T);
            try
            {
                if (!File.Exists(path))
                    return false;

                value = JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
                return value != null;
            }
            catch (Exception)
            {
                value = default(T);
                return false;
            }
        }

        /// <summary>
        /// With showMessageBox a failed write may be tried again from a message box; the error of
        /// the last attempt is given back.
        /// </summary>
        public bool TrySave(object value, out string error, bool showMessageBox = false)
        {
            while (true)
            {
                try
                {
                    string directory = Path.GetDirectoryName(path);
                    if (!string.IsNullOrEmpty(directory))
                        Directory.CreateDirectory(directory);

                    File.WriteAllText(path, GetAsJSON(value));
                    error = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    if (!showMessageBox || MessageBox.Show(error, path, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) != DialogResult.Retry)
                        return false;
                }
            }
        }

        public static string GetAsJSON(object value)
        {
            return JsonConvert.SerializeObject(value, Formatting.Indented);
        }

        /// <summary>
        /// A copy made through JSON, so members marked [JsonIgnore] are not copied.
        /// </summary>
        public static T GetObjectCopy<T>(T value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }

        #endregion Public Methods
    }
}
