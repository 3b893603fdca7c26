/*
 * Loads every bitmap resource from a native sketch library into a dictionary of managed Bitmap
 * objects keyed by resource id. The library's folder is read from a registry value under the local
 * machine hive. loadbitmap loads the library, collects its bitmap resource ids into num through
 * the EnumRes callback, converts each one to a Bitmap, then frees the library. getbitmap runs that
 * whole load again before each lookup, so num and drawing_images are shared state rebuilt on every
 * load.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Drawing;
namespace LorraRex
{
    class BitImageLoader
    {
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibrary(
        string libname);
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]

        private static extern bool EnumResourceNames(
        IntPtr hModule,
        uint lpszType,
        EnumResNameDelegate lpEnumFunc,
        IntPtr lParam);

        private delegate bool EnumResNameDelegate(
        IntPtr hModule,
        IntPtr lpszType,
        IntPtr lpszName,
        IntPtr lParam);
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr LoadBitmap(IntPtr hinst, int resId);
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool FreeLibrary(IntPtr hModule);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        private const string REGKEYNAME = @"Software\DORVOZO\ValSpeQ\Paths";
        private const string REGVALNAME = "LibPath";
        private const string SKETCHLIBNAME = @"MNSketch.dll";
        private const UInt16 RC_BITMAP = 2;
        private IntPtr hMod;
        private Dictionary<Int32, Bitmap> drawing_images = new Dictionary<int,Bitmap>();
        private List<int> num = new List<int>();

        /// <summary>
        /// Builds the library path from the registry value, dropping one trailing backslash, so
        /// that "C:\Lib\" and "C:\Lib" both give "C:\Lib\MNSketch.dll". A missing value returns an
        /// empty string. A missing key, or an empty or non-string value, makes the code throw, and
        /// the catch turns that into an empty string too.
        /// </summary>
        private string getLibPath()
        {

            try
            {
                using (RegistryKey hklmSub =
                       Registry.LocalMachine.OpenSubKey(REGKEYNAME, RegistryKeyPermissionCheck.ReadSubTree))
                {
                    object libPath = hklmSub.GetValue(REGVALNAME);
                    if (libPath == null)
                        return System.String.Empty;
                    String path = libPath as String;
                    if (path.Substring(path.Length - 1, 1) == "\\")
                        path = path.Substring(0, path.Length - 1);
                    return path + @"\" + SKETCHLIBNAME;
                }

            }
            catch
            {
                return System.String.Empty;
            }
        }
        public string loadbitmap()
        {
            // Both collections are emptied first; otherwise a second call would enumerate the same
            // ids again and Add would throw on the duplicate key.
            num.Clear();
            drawing_images.Clear();
            hMod = LoadLibrary(getLibPath());
            // RC_BITMAP is the Win32 RT_BITMAP type, so EnumRes is called once per bitmap resource
            // and fills num before the loop below reads it.
            EnumResourceNames( hMod, RC_BITMAP, new EnumResNameDelegate(EnumRes),IntPtr.Zero);
            for (int i = 0; i < num.Count; i++)
            {
                IntPtr hBitmap = LoadBitmap(hMod, num[i]);
                // Loading stops at the first id that yields no handle, so bitmaps listed after it
                // are left out of the dictionary.
                if (hBitmap == IntPtr.Zero)
                    break;
                // FromHbitmap copies the bitmap, so the GDI handle is freed at once.
                drawing_images.Add(num[i], System.Drawing.Image.FromHbitmap(hBitmap));
                DeleteObject(hBitmap);
            }
            // The library is freed only after every bitmap has been copied, since LoadBitmap reads
            // from the loaded module.
            FreeLibrary(hMod);
            return "";
        }
        public System.Drawing.Bitmap getbitmap(int id)
        {
            // The whole library is loaded and freed again on every call; an id that is not a
            // bitmap resource throws KeyNotFoundException.
            loadbitmap();
            return drawing_images[id];
        }
        /// <summary>
        /// Keeps the name argument as an integer id, because integer resource ids arrive in place
        /// of a name pointer. Returning true lets the enumeration go on to the next resource.
        /// </summary>
        private bool EnumRes(IntPtr hModule, IntPtr lpszType, IntPtr lpszName, IntPtr lParam)
        {

            num.Add(lpszName.ToInt32());
            return true;

        }
    }
}
