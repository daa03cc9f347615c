/*
 * Holds metadata about one file in plain settable properties and reads the name of a connected
 * device through RAPI. RapiFileInfomation only stores values given to it. GetDevicename is static,
 * so no MyRapi instance is needed to call it.
 */
using System;
using OpenNETCF.Desktop.Communication;

namespace PocketBackup
{
    //ファイル情報
    public class RapiFileInfomation
    {
        /// <summary>
        /// Name fields start as empty strings, so FullFileName gives a partial path instead of
        /// failing when one part was never set.
        /// </summary>
        private string directoryName = "";
        private string fileName = "";
        private long fileSize = 0;
        private int fileAttributes = 0;
        private DateTime createTime;
        private DateTime lastWriteTime;
        private DateTime lastAccessTime;
        /// <summary>
        /// Holds error text for this file; empty means none was recorded.
        /// </summary>
        private string errorException = "";

        public string DirectoryName
        {
            get { return directoryName; }
            set { directoryName = value; }
        }
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public string FullFileName
        {
            // Joins the two parts with no separator added, so DirectoryName must already end with
            // one: "\Windows\" and "a.txt" give "\Windows\a.txt".
            get { return directoryName + fileName; }
        }
        public long FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }
        public int FileAttributes
        {
            get { return fileAttributes; }
            set { fileAttributes = value; }
        }
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        public DateTime LastWriteTime
        {
            get { return lastWriteTime; }
            set { lastWriteTime = value; }
        }
        public DateTime LastAccessTime
        {
            get { return lastAccessTime; }
            set { lastAccessTime = value; }
        }
        public string ErrorException
        {
            get { return errorException; }
            set { errorException = value; }
        }
    }

    /// <summary>
    /// RAPI関連の処理。
    /// </summary>
    public class MyRapi
    {
        public MyRapi() { }

        /// <summary>
        /// デバイス名を取得。
        /// </summary>
        /// <param name="rapi">RAPIインスタンス</param>
        /// <returns>デバイス名</returns>
        public static string GetDevicename(RAPI rapi)
        {
            // Stays empty when the device is not connected, so callers get an empty string in that
            // case.
            string deviceName = String.Empty;

            if (rapi.Connected)
            {
                // Reads the Name value under the Ident key of the local-machine registry, then
                // closes the key.
                CERegistryKey k = CERegistry.LocalMachine.OpenSubKey("Ident");
                deviceName = k.GetValue("Name").ToString();
                k.Close();
            }
            return deviceName;
        }
    }
}
