/*
 * Works like the bitmap manager but for embedded ".ico" resources. The constructor decodes each
 * one into an Icon keyed by the lower-cased segment before its extension. The indexer returns the
 * first case-insensitive match or null, and Dispose releases every held icon.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;


namespace DG
{
    #region Class "Icons"

    /// <summary>
    /// Icons' manager.
    /// </summary>
    public class Icons : IDisposable
    {
        /// <summary>
        /// "IconEx" class.
        /// </summary>
        private class IconEx : IDisposable
        {
            private string _name = string.Empty;
            private Icon _icon = null;

            public IconEx(string name, Icon icon)
            {
                var s = name.Split('.');
                // For "App.Icons.Printer.ico" the key is "printer". The folder part is dropped, so
                // icons with the same name in different folders share one key.
                _name = s[s.Length - 2].ToLower();
                _icon = icon;
            }

            public string Name { get { return _name; } }
            public Icon Icon { get { return _icon; } }

            public void Dispose() { _icon.Dispose(); }
        }

        private ArrayList _icons = new ArrayList();

        //  Constructors  -------------------------------------------------------

        internal Icons(Assembly target)
        {
            foreach (var name in target.GetManifestResourceNames())
            {
                var ext = Path.GetExtension(name).ToLower();
                // The extension is lower-cased first, so ".ICO" is loaded too.
                if (ext == ".ico")
                    _icons.Add(new IconEx(name, new Icon(target.GetManifestResourceStream(name))));
            }
        }

        //  Public mathods  -----------------------------------------------------

        public Icon this[string name]
        {
            get
            {
                foreach (IconEx ie in _icons)
                    if (ie.Name == name.ToLower())
                        return ie.Icon;

                return null;
            }
        }

        //  IDisposable Members  ------------------------------------------------

        public void Dispose()
        {
            // The indexer hands out these same Icon objects, so callers must stop using them once
            // this runs.
            foreach (IconEx ie in _icons)
                ie.Dispose();
            GC.SuppressFinalize(this);
        }
    }

    #endregion
}
