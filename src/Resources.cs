/*
 * Bundles the bitmap and icon managers for one assembly. It builds both in the constructor and
 * disposes both together, so every embedded image and icon is decoded up front and freed at once.
 */
using System;
using System.Reflection;


namespace DG
{
    #region Class "Resources"

    /// <summary>
    /// Resources' manager.
    /// </summary>
    public class Resources : IDisposable
    {
        private Bitmaps _bitmaps = null;
        private Icons _icons = null;

        public Resources(Assembly target)
        {
            _bitmaps = new Bitmaps(target);
            _icons = new Icons(target);
        }

        public Bitmaps Bitmaps { get { return _bitmaps; } }

        public Icons Icons { get { return _icons; } }

        public void Dispose()
        {
            _bitmaps.Dispose();
            _icons.Dispose();
            GC.SuppressFinalize(this);
        }
    }

    #endregion
}
