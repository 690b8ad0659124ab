/*
 * Reads a drive's volume serial number through the Win32 GetVolumeInformation call and returns it
 * as lowercase hexadecimal text.
 */
using System;
using System.Runtime.InteropServices;
namespace functionClass
{
	public class GetVolInfo
	{
		public GetVolInfo()
		{

		}

        [DllImport ("Kernel32.dll")] 
        private static extern  int GetVolumeInformation(
            string lpRootPathName, 
            string lpVolumeNameBuffer, 
            int nVolumeNameSize, 
            ref int lpVolumeSerialNumber, 
            int lpMaximumComponentLength, 
            int lpFileSystemFlags, 
            string lpFileSystemNameBuffer, 
            int nFileSystemNameSize 
            ); 

		//取磁盘序列号并以字符串返回 
		public  string  getVolID(string disk) 
		{
			try
			{
				string ret = GetVolOf(disk); 
				return ret;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message.ToString().Trim());
			}
		}

        public static string GetVolOf(string drvID) 
        { 
            int volSerialNo =0; 
            int temp1=0, temp2=0; 
            string temp3=null, temp4=null; 
            // Only the serial is requested; the name buffers are null, and a drive letter such as
            // "C" becomes the root path "C:\\". If the call fails, volSerialNo stays 0.
            int stat = GetVolumeInformation(drvID + ":\\", temp3, 256, ref volSerialNo,temp1, temp2, temp4, 256); 

            // The "x" format gives unpadded lowercase hex, so 305419896 becomes "12345678" and 0
            // becomes "0".
            return  volSerialNo.ToString("x"); 
        } 

	}

}
