using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Agilent.SoldaTor.Util.netutil
{
    public class Graphic
    {
        /// <summary>
        /// Converts prefix1.bmp, prefix2.bmp, ... in order and stops at the first missing number,
        /// so a gap ends the run.
        /// </summary>
        public static void ConvertBmp2Gif(string filePrefix)
        {
            int counter = 0;
            try
            {
                while (true)
                {
                    counter++;
                    string bmpName = filePrefix + counter.ToString() + ".bmp";
		            string gifName = filePrefix + counter.ToString() + ".gif";
		            
		            if(!File.Exists(bmpName))
		            {
		                break;
		            }
		            
		            // The bitmap holds the file open until disposed, which is why it is disposed
		            // before the delete, also when the save fails.
		            using (Bitmap bmp = new Bitmap(bmpName))
		                bmp.Save(gifName, ImageFormat.Gif);
		            try
		            {
		                File.Delete(bmpName);
		            }
		            catch
		            {
		            }
	            }
            }
            catch
            {
            }
        }
    }
}
