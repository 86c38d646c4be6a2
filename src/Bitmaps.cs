/*
 * Loads every embedded image resource of an assembly into memory once, in the constructor, and
 * serves the images by a short lower-case key through the indexer. Each resource becomes a private
 * BitmapEx entry that holds its key and its decoded bitmap, and the indexer scans that list in
 * order. Dispose releases every held bitmap, so a bitmap taken from the indexer can no longer be
 * used after that.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;


namespace DG
{
    #region Class "Bitmaps"

    /// <summary>
    /// Bitmaps' manager.
    /// </summary>
    public class Bitmaps : IDisposable
    {
        /// <summary>
        /// "BitmapEx" class.
        /// </summary>
        private class BitmapEx : IDisposable
        {
            private string _name = string.Empty;
            private Bitmap _bitmap = null;

            public BitmapEx(string name, Bitmap bitmap)
            {
                var s = name.Split('.');
                // The key is the segment just before the extension, so "App.Images.Logo.png" gives
                // "logo". Only names with an image extension reach this point, so the split always
                // has at least two parts.
                _name = s[s.Length - 2].ToLower();
                _bitmap = bitmap;
            }

            public string Name { get { return _name; } }
            public Bitmap Bitmap { get { return _bitmap; } }

            public void Dispose()
            {
                _bitmap.Dispose();
                _bitmap = null;
            }
        }

        private ArrayList _bitmaps = new ArrayList();

        //  Constructors  -------------------------------------------------------

        internal Bitmaps(Assembly target)
        {
            foreach (var name in target.GetManifestResourceNames())
            {
                var ext = Path.GetExtension(name).ToLower();
                if (ext == ".bmp" || ext == ".gif" || ext == ".jpg"
                    || ext == ".png" || ext == ".jpeg")
                    _bitmaps.Add(new BitmapEx(name, Image.FromStream(target.GetManifestResourceStream(name)) as Bitmap));
            }
        }

        //  Public mathods  -----------------------------------------------------

        public Bitmap this[string name]
        {
            get
            {
                // Lookup ignores case. If two resources share a key, the first in manifest order
                // wins, and an unknown key gives null.
                foreach (BitmapEx be in _bitmaps)
                    if (be.Name == name.ToLower())
                        return be.Bitmap;

                return null;
            }
        }

        //  IDisposable Members  ------------------------------------------------

        public void Dispose()
        {
            foreach (BitmapEx be in _bitmaps)
                be.Dispose();
            GC.SuppressFinalize(this);
        }
    }

    #endregion
}
