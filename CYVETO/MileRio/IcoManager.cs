/*
 * Loads icons and bitmaps from embedded assembly resources and from ICO data, and draws
 * placeholder bitmaps when loading fails. ICONDIR and ICONDIRENTRY read and write the 6-byte
 * header and the 16-byte directory entries of the ICO format. LoadImageFromIconStream scans the
 * entries for the requested size, and GetIconByIndex copies one entry with its image bytes into a
 * new single-image ICO stream for System.Drawing.Icon. NavalBitmapuZIkony turns a path into an
 * assembly name and a resource name and reaches that scan through LoadBitmapFromIconResource.
 * Static fields hold a reusable ImageList and cached green and red placeholders, shared by all
 * callers.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Interop;

using System.Windows.Forms;

using CYVETO.MileRio.Exceptions;
using CYVETO.Prizpusobeni;

namespace CYVETO.MileRio
{
  ///<summary>
  /// Slouľí k načítání ikonek z externího souboru nebo souboru DLL, k vygenerování ikonek měnící se, a nebo statickéno obrázku.
  /// </summary>
  public class IcoManager
  {
    /// <summary>
    /// Width of the placeholder drawn most recently; green and red placeholders share it when
    /// deciding whether a cached bitmap must be redrawn.
    /// </summary>
    private static int imageSize = 0;

    /// <summary>
    /// Created once and reused; its images are cleared before each fallback load.
    /// </summary>
    private static System.Windows.Forms.ImageList imglist;
    /// <summary>
    /// Cached placeholders, so every caller that gets one receives the same Bitmap instance.
    /// </summary>
    private static Bitmap bmpGreen, bmpRed;

    #region ICONDIR
    /// <summary>
    /// ICO file header: a reserved word, the type (1 for icons) and the number of images, 6 bytes
    /// in total.
    /// </summary>
    public class ICONDIR
    {
      public short wReserved;
      public short wType;
      public short wCount;

      /// <summary>
      /// Produces a header for one icon file; the caller sets wCount before writing it.
      /// </summary>
      public ICONDIR()
      {
        wReserved = wCount = 0;
        wType = 1;
      }

      public ICONDIR(Stream s)
      {
        ReadFromStream(s);
      }

      public void ReadFromStream(Stream s)
      {
        // The reader is not closed, because closing it would also close the caller's stream.
        BinaryReader r = new BinaryReader(s);
        wReserved = r.ReadInt16();
        wType = r.ReadInt16();
        wCount = r.ReadInt16();
      }

      public void WriteToStream(Stream s)
      {
        BinaryWriter w = new BinaryWriter(s);
        w.Write(wReserved);
        w.Write(wType);
        w.Write(wCount);
      }

      public int GetInStreamSize()
      {
        return 6;
      }
    }
    #endregion
    #region ICONDIRENTRY
    /// <summary>
    /// One 16-byte ICO directory entry. It gives the image size, colour data, the byte length of
    /// the image and its offset from the start of the file.
    /// </summary>
    public class ICONDIRENTRY
    {
      public byte bWidth;
      public byte bHeight;
      public byte bColorCount;
      public byte bReserved;
      public short wPlanes;
      public short wBitCount;
      public int dwBytesInRes;
      public int dwImageOffset;

      public ICONDIRENTRY(Stream s)
      {
        ReadFromStream(s);
      }

      public ICONDIRENTRY(Stream s, int nIndex)
      {
        // Reading the header moves the stream 6 bytes forward; the entry is then found nIndex * 16
        // bytes further on. Index 2, for example, is read at start + 6 + 32 = start + 38. The
        // original position is then restored so that more entries can be read from the same start.
        long startPos = s.Position;

        ICONDIR test = new ICONDIR(s);
        s.Position += GetInStreamSize() * nIndex;

        ReadFromStream(s);

        s.Position = startPos;
      }

      public void ReadFromStream(Stream s)
      {
        BinaryReader r = new BinaryReader(s);
        bWidth = r.ReadByte();
        bHeight = r.ReadByte();
        bColorCount = r.ReadByte();
        bReserved = r.ReadByte();
        wPlanes = r.ReadInt16();
        wBitCount = r.ReadInt16();
        dwBytesInRes = r.ReadInt32();
        dwImageOffset = r.ReadInt32();
      }

      public void WriteToStream(Stream s)
      {
        BinaryWriter w = new BinaryWriter(s);
        w.Write(bWidth);
        w.Write(bHeight);
        w.Write(bColorCount);
        w.Write(bReserved);
        w.Write(wPlanes);
        w.Write(wBitCount);
        w.Write(dwBytesInRes);
        w.Write(dwImageOffset);
      }

      public int GetInStreamSize()
      {
        return 16;
      }
    }
    #endregion
    [DllImport("user32.dll", EntryPoint = "LoadImage")]
    private static extern IntPtr LoadImage(Int32 Hinstance, String name, Int32 type, Int32 width, Int32 height, Int32 load);

    ///<summary>
    /// Vrací počet ikonek v daném proudu.
    ///</summary>
    public static int GetIconImageCount(Stream s)
    {
      // The position is restored so that later reads start from the icon's beginning again.
      long startPos = s.Position;
      ICONDIR dir = new ICONDIR(s);
      s.Position = startPos;
      return dir.wCount;
    }

    ///<summary>
    /// Vrací obrázek z daného proudu.
    ///</summary>
    public static Bitmap LoadImageFromIconStream(Stream s, int nWidth, int nHeight, int nColorDepth)
    {
      int n;
      int nIcons = GetIconImageCount(s);

      // Returns the first entry whose width and height both equal the request, so when several
      // colour depths share a size, the one earliest in the directory wins.
      for (n = 0; n < nIcons; n++)
      {
        ICONDIRENTRY entry = new ICONDIRENTRY(s, n);
        if (nWidth == entry.bWidth && nHeight == entry.bHeight)
        {
          Bitmap b = GetIconByIndex(s, n).ToBitmap();
          if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.WinForms)
          {
            // In WinForms, 32-bit entries are cloned into Format32bppRgb, which has no alpha
            // channel. The new Bitmap only supplies the rectangle size, and the clone replaces it.
            if (entry.wBitCount == 32)
            {
              Bitmap device = new Bitmap(b.Width, b.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
              device = b.Clone(new Rectangle(0, 0, device.Width, device.Height), System.Drawing.Imaging.PixelFormat.Format32bppRgb);
              b = device;
            }
          }
          return b;
        }
      }

      // Used when no entry matches: the ImageList scales the icon to the requested size. new
      // Icon(s) reads from the stream's current position, which GetIconImageCount and the entry
      // reads restored to the start.
      if (imglist == null)
        imglist = new System.Windows.Forms.ImageList();
      else
        imglist.Images.Clear();
      imglist.ImageSize = new Size(nWidth, nHeight);
      imglist.Images.Add(new Icon(s));
      System.Drawing.Image img = imglist.Images[0];
      return (Bitmap)img;
    }

    ///<summary>
    /// Vrací ikonku na základě daného proudu (stream) rozdílně na závislosti na daném indexu.
    ///</summary>
    public static System.Drawing.Icon GetIconByIndex(Stream s, int nIndex)
    {
      System.Drawing.Icon ico = null;

      long startPos = s.Position;

      // Builds a single-image ICO in memory: a header with a count of 1, the entry with its offset
      // rewritten, then the image bytes.
      Stream NewStream = new MemoryStream();

      ICONDIR dir = new ICONDIR();
      dir.wCount = 1;
      dir.WriteToStream(NewStream);

      ICONDIRENTRY entry = new ICONDIRENTRY(s, nIndex);

      long dwImageOffset = entry.dwImageOffset;

      // The image now follows directly after the header and the single entry, at offset 6 + 16 =
      // 22.
      entry.dwImageOffset = dir.GetInStreamSize() + entry.GetInStreamSize();
      entry.WriteToStream(NewStream);

      byte[] bRes = new byte[entry.dwBytesInRes];
      // The stored offset is relative to the icon's start. With an offset of 1000 and 2000 bytes,
      // for example, bytes start+1000 to start+2999 are copied to position 22.
      s.Position = startPos + dwImageOffset;
      s.Read(bRes, 0, entry.dwBytesInRes);
      NewStream.Write(bRes, 0, entry.dwBytesInRes);

      s.Position = startPos;
      // The new stream is rewound so that Icon reads it from its header.
      NewStream.Position = 0;

      ico = new System.Drawing.Icon(NewStream, entry.bWidth, entry.bHeight);

      return ico;
    }

    ///<summary>
    /// Sloučí dvě ikonky do jedné.
    ///</summary>
    public static Bitmap SpojDveIkony(string ico1, string ico2)
    {
      return SpojDveIkony(ico1, ico2, 32);
    }

    ///<summary>
    /// Sloučí dvě ikonky do jedné.
    ///</summary>
    public static Bitmap SpojDveIkony(string ico1, string ico2, int size)
    {
      // Locking on the type serializes these calls across threads; both loads go through static
      // caches that all callers share.
      lock (typeof(IcoManager))
      {
        Bitmap m1 = NavalBitmapuZIkony(ico1, size);
        Bitmap m2 = NavalBitmapuZIkony(ico2, size);
        return SpojDveIkony(m1, m2);
      }
    }

    ///<summary>
    /// Spojení dvou ikon do jednoho.
    ///</summary>
    public static Bitmap SpojDveIkony(Bitmap bitmap1, Bitmap bitmap2)
    {
      // Uses a default shift of -3 on X and +3 on Y for the second image.
      return SpojDveIkony(bitmap1, bitmap2, -3, 3);
    }
    ///<summary>
    /// Převede obrázek na černobílý
    ///</summary>
    public static Bitmap PrevedDoBW(Bitmap bitmap)
    {
      return null;
    }

    ///<summary>
    /// Spojení dvou ikon do jedné.
    ///</summary>
    public static Bitmap SpojDveIkony(Bitmap bitmap1, Bitmap bitmap2, int posunx, int posuny)
    {

      MergeImageParameters param1 = MergeImageParameters.Default;
      param1.Image = bitmap1;
      MergeImageParameters param2 = MergeImageParameters.Default;
      param2.Image = bitmap2;
      // Only the second image gets the offset; the first keeps the default parameters.
      param2.OffsetX = posunx;
      param2.OffsetY = posuny;

      return (System.Drawing.Bitmap)cDrawingUtils.MergeImages(new MergeImageParameters[] { param1, param2 });
    }
    #region Naplnění Icon ze sestavu (myFullPath)

    /// <summary>
    /// Metoda pro načtení ikony
    /// </summary>
    /// <param name="AssemblyName"></param>
    /// <param name="iconName"></param>
    /// <returns></returns>
    public static Icon LoadIconFromResource(String AssemblyName, String iconName)
    {
      try
      {
        // Two fallbacks: if the assembly cannot be loaded, the outer catch returns the red icon
        // from the Framework assembly; if building the icon from the resource fails, the inner
        // catch returns the green one.
        Assembly myFullPath = Assembly.Load(AssemblyName);
        Icon retice;

        try
        {
          // Strips everything up to and including the assembly folder, compared
          // case-insensitively. For example, with assembly "Images", "c:\app\images\error\x.ico"
          // becomes "error\x.ico", then "error.x.ico", and the resource looked up is
          // "Images.error.x.ico".
          if (iconName.IndexOf("\\") > -1 && iconName.ToLower().IndexOf(AssemblyName.ToLower()) != -1)
          {
            string searchstr = AssemblyName.ToLower() + "\\";
            int dif = (iconName.ToLower().IndexOf(searchstr));
            int deffix = searchstr.Length;
            iconName = iconName.Substring(dif + deffix, iconName.Length - dif - deffix);
          }
          iconName = iconName.Replace("\\", ".");
          retice = new Icon(myFullPath.GetManifestResourceStream(AssemblyName + "." + iconName));
        }
        catch
        {
          return new Icon(System.Reflection.Assembly.Load("Framework").GetManifestResourceStream("CYVETO.Sys.green.ico"));
        }
        return retice;
      }
      catch
      {
        return new Icon(System.Reflection.Assembly.Load("Framework").GetManifestResourceStream("CYVETO.Sys.red.ico"));
      }
    }

    /// <summary>
    /// Metoda pro načtení bitmapy z Resource
    /// </summary>
    /// <param name="AssemblyName"></param>
    /// <param name="bitmapName"></param>
    /// <returns></returns>
    public static Bitmap LoadBitmapFromResource(String AssemblyName, String bitmapName)
    {
      try
      {
        // Same path trimming as LoadIconFromResource, but both kinds of failure return a blank
        // 100x100 bitmap, so a caller cannot tell which step failed.
        Assembly resourceAssembly = Assembly.Load(AssemblyName);
        Bitmap bitmap;
        try
        {
          if (bitmapName.IndexOf("\\") > -1 && bitmapName.ToLower().IndexOf(AssemblyName.ToLower()) != -1)
          {
            string searchstr = AssemblyName.ToLower() + "\\";
            int dif = (bitmapName.ToLower().IndexOf(searchstr));
            int deffix = searchstr.Length;
            bitmapName = bitmapName.Substring(dif + deffix, bitmapName.Length - dif - deffix);
          }
          bitmapName = bitmapName.Replace("\\", ".");
          bitmap = new Bitmap(resourceAssembly.GetManifestResourceStream(AssemblyName + "." + bitmapName));
        }
        catch
        {
          bitmap = new Bitmap(100, 100);
          return bitmap;
        }
        return bitmap;
      }
      catch
      {
        Bitmap bitmap = new Bitmap(100, 100);
        return bitmap;
      }
    } 
    #endregion

    ///<summary>
    /// Načtení bitmapy z externího souboru. Cesta k souboru je jako relativní cesta vzhledem k aktuální složce pro aplikaci.
    ///</summary>
    public static Bitmap NavalBitmapuZIkony(string fileName, int size)
    {
      return NavalBitmapuZIkony(fileName, size, false);
    }
    /////<summary>
    ///// Načtení bitmapy z externího souboru.
    /////</summary>
    public static Bitmap NavalBitmapuZIkony(string fileName, int size, bool relativePath)
    {
      // Outside WPF, a relative name is first joined to the application folder, and the
      // application folder prefix is then stripped again, so the name passed on is relative either
      // way.
      if (relativePath)
        if (CYVETOAplication.Instance.CYVETORozhrani != CYVETOAplication.CYVETOTypRozhrani.WPF)
        fileName = System.IO.Path.Combine(Enviroment.GetAppPath(), fileName);

      if (CYVETOAplication.Instance.CYVETORozhrani != CYVETOAplication.CYVETOTypRozhrani.WPF)
        fileName = fileName.Replace(Enviroment.GetAppPath() + "\\", "");

      if (fileName.IndexOf("\\") == 0)
        fileName = fileName.Remove(0, 1);

      // The first path segment names the assembly when the name is longer than 7 characters and
      // contains a backslash; otherwise "Images" is used. "Images\error\a.ico", for example, gives
      // assembly "Images" and resource "Images.error.a.ico" after trimming.
      string assemblyName = "Images";
      
      if (fileName != null && fileName.Length > 7 && fileName.IndexOf("\\") != -1)
        assemblyName = fileName.Substring(0, fileName.IndexOf("\\"));

      // The same size is used for width and height, and the colour depth is passed as 0.
      return LoadBitmapFromIconResource(assemblyName, fileName, size, size, 0);
    }

    /// <summary>
    /// Generuje z handlu ikonu na bitmapu. Nefunguje ve WPF.
    /// </summary>
    /// <param name="handle">handle na ikonu</param>
    /// <returns>obrázek vygenerovaný z ikony</returns>
    public static Bitmap NavalBitmapuZIkony(IntPtr handle)
    {
      Bitmap icon = null;
      try
      {
        // Bitmap.FromHicon throws ArgumentException for an invalid handle; in that case null is
        // returned.
        icon = Bitmap.FromHicon(handle);
      }
      catch (ArgumentException)
      {
        // do nothing
      }
      return icon;
    }

    ///<summary>
    /// Načtení bitmapy resource z DLL souboru.
    ///</summary>
    public static Bitmap LoadBitmapFromDll(String AssemblyName, String bitmapName)
    {
      try
      {
        Assembly resourceAssembly = Assembly.Load(AssemblyName);

        string[] res = resourceAssembly.GetManifestResourceNames();

        bool found = false;
        // Resource names are compared exactly, including case. A missing resource gives a green
        // 32-pixel placeholder, and any exception, such as a failed assembly load, gives a red
        // one.
        foreach (string s in res)
          if (s.Equals(AssemblyName + "." + bitmapName))
          {
            found = true;
            break;
          }

        if (!found)
          return EmptyBitmap(Color.Green, 32);

        Bitmap bitmap = new Bitmap(resourceAssembly.GetManifestResourceStream(AssemblyName + "." + bitmapName));

        return bitmap;
      }
      catch
      {
        return EmptyBitmap(Color.Red, 32);
      }
    }

    ///<summary>
    /// Načtení bitmapy resource z DLL souboru.
    ///</summary>
    public static Bitmap LoadBitmapFromIconResource(String AssemblyName, String bitmapName, int nWidth, int nHeight, int nColorDepth)
    {
      try
      {
        Assembly resourceAssembly = Assembly.Load(AssemblyName);
        Bitmap bitmap;
        try
        {
          // Same trimming as LoadBitmapFromResource; the resource stream then goes to the size
          // scan in LoadImageFromIconStream.
          if (bitmapName.IndexOf("\\") > -1 && bitmapName.ToLower().IndexOf(AssemblyName.ToLower()) != -1)
          {
            int dif = (bitmapName.ToLower().IndexOf(AssemblyName.ToLower() + "\\"));
            int deffix = (AssemblyName + "\\").Length;
            bitmapName = bitmapName.Substring(dif + deffix, bitmapName.Length - dif - deffix);
          }
          bitmapName = bitmapName.Replace("\\", ".");

          bitmap = LoadImageFromIconStream(resourceAssembly.GetManifestResourceStream(AssemblyName + "." + bitmapName), nWidth, nHeight, nColorDepth);
        }
        catch
        {
          // A placeholder is redrawn when the requested width differs from the last placeholder
          // width, or when none exists yet; otherwise the cached instance is returned.
          if (!imageSize.Equals(nWidth))
            bmpGreen = EmptyBitmap(Color.Green, nWidth);
          if (bmpGreen == null)
            bmpGreen = EmptyBitmap(Color.Green, nWidth);

          imageSize = nWidth;
          return bmpGreen;
        }
        return bitmap;
      }
      catch
      {
        if (!imageSize.Equals(nWidth))
          bmpRed = EmptyBitmap(Color.Red, nWidth);
        if (bmpRed == null)
          bmpRed = EmptyBitmap(Color.Red, nWidth);
        imageSize = nWidth;
        return bmpRed;
      }
    }

    private static Bitmap EmptyBitmap(Color barva, int size)
    {
      Bitmap bitmap = new Bitmap(size, size);
      int lx = bitmap.Width, ly = bitmap.Height;

      // Draws a 1-pixel border in the given colour around a white interior.
      for (int x = 0; x < lx; ++x)
      {
        for (int y = 0; y < ly; ++y)
        {
          Color c;
          if (x < 1 || x > lx - 2 || y < 1 || y > ly - 2)
            c = barva;
          else
            c = Color.White;

          bitmap.SetPixel(x, y, c);
        }
        // Also draws both diagonals. At size 32 and x = 10, the pixels set are (10,10) and
        // (10,22). At x = 0 the second diagonal's y is 32, which lies outside the bitmap, so
        // SetPixel throws there and the empty catch skips that pixel.
        try
        {
          bitmap.SetPixel(x, lx * x / ly, barva);
          bitmap.SetPixel(x, ly - ly * x / lx, barva);
        }
        catch { }
      }
      return bitmap;
    }
  }
}
