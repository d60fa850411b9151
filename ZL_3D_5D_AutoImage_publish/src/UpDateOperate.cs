/*
 * Reads and rewrites the Version and aid entries of a product XML file, turns dotted four-part
 * version strings into comparable numbers, and provides helpers for an update flow: downloading a
 * file, asking a web service for a version, running an executable, and recursively copying and
 * deleting folders. Every member is static. GetVerToInt_client and GetVerToInt_server convert in
 * the same way and differ only in their error messages, so a local and a server version string map
 * to longs that compare directly. ExecuteDec changes the current directory for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace ZL_3D_5D_AutoImage_publish
{
    public class UpDateOperate
    {
       /// <summary>
       /// Returns the text of the first Version child of the root product element, and throws if
       /// there is none or its text is empty; every child of product must be an element, since each
       /// one is cast to XmlElement.
       /// </summary>
       public static string ReadVer(string xmlFileName)
       {
           string strVer = "";
           XmlDocument xmlDoc = new XmlDocument();
           xmlDoc.Load(xmlFileName);

           XmlNodeList nodeList = xmlDoc.SelectSingleNode("product").ChildNodes;
           foreach(XmlNode xn in nodeList)
           {
               XmlElement xe = (XmlElement)xn;
               if (xe.Name == "Version")
               {
                   strVer = xe.InnerText;
                   break;
               }
           }
           if (strVer == "") throw new Exception("version is null");

           return strVer;
       }

       /// <summary>
       /// Same lookup as ReadVer but for the aid child, returning an empty string instead of
       /// throwing when it is missing.
       /// </summary>
       public static string ReadAID(string xmlFileName)
       {
           string strAID = "";
           XmlDocument xmlDoc = new XmlDocument();
           xmlDoc.Load(xmlFileName);

           XmlNodeList nodeList = xmlDoc.SelectSingleNode("product").ChildNodes;
           foreach (XmlNode xn in nodeList)
           {
               XmlElement xe = (XmlElement)xn;
               if (xe.Name == "aid")
               {
                   strAID = xe.InnerText;
                   break;
               }
           }

           return strAID;
       }

       /// <summary>
       /// Checks that the file exists before loading it, then sets every Version child, not just
       /// the first, to newVersion and saves over the same file.
       /// </summary>
       public static void UpdateVer(string xmlFileName,string newVersion)
       {
           FileInfo fi = new FileInfo(xmlFileName);
           if (fi.Exists == false)
           {
               throw new Exception ("版本文件缺失，请卸载软件后重新安装！");
           }

           XmlDocument xmlDoc = new XmlDocument();
           xmlDoc.Load(xmlFileName);

           XmlNodeList nodeList = xmlDoc.SelectSingleNode("product").ChildNodes;
           foreach (XmlNode xn in nodeList)
           {
               XmlElement xe = (XmlElement)xn;
               if (xe.Name == "Version")
               {
                   xn.InnerText = newVersion;
               }
           }

           xmlDoc.Save(xmlFileName);
           return;
       }

       // 0.1.3.0=> 1003000
       public static long GetVerToInt_client(string aver)
       {
           string[] sArray = aver.Split('.');
           if (sArray.Length != 4)
           {
               throw new Exception("Err10，请卸载软件后重新安装！");
           }
           // Each of the four parts must be 1 to 3 characters long and parse as an Int32, so that
           // after padding it takes exactly three digits.
           for (int i = 0; i < sArray.Length; i++)
           {
               string si = sArray[i];
               if (!(si.Length <=3 && si.Length >= 1)) throw new Exception("Err11，请卸载软件后重新安装！");
               bool IsInt = true;
               try
               {
                   Convert.ToInt32(si);
               }
               catch { IsInt = false; }
               if (!IsInt) throw new Exception("Err12，请卸载软件后重新安装！");
           }


           long verint=0;

           string str1 = sArray[0];
           string str2 = sArray[1];
           string str3 = sArray[2];
           string str4 = sArray[3];

           if (str2.Length == 1) str2 = "00" + str2;
           else if (str2.Length == 2) str2 = "0" + str2;
           if (str3.Length == 1) str3 = "00" + str3;
           else if (str3.Length == 2) str3 = "0" + str3;
           if (str4.Length == 1) str4 = "00" + str4;
           else if (str4.Length == 2) str4 = "0" + str4;
           
           string strAll = str1 + str2 + str3 + str4;
           verint= Convert.ToInt64(strAll);

           return verint;
       }

       /// <summary>
       /// Applies the same conversion as GetVerToInt_client to a version string from the server,
       /// throwing Err_Server codes instead.
       /// </summary>
       public static long GetVerToInt_server(string aver)
       {
           string[] sArray = aver.Split('.');
           if (sArray.Length != 4)
           {
               throw new Exception("Err_Server01");
           }
           for (int i = 0; i < sArray.Length; i++)
           {
               string si = sArray[i];
               if (!(si.Length <= 3 && si.Length >= 1)) throw new Exception("Err_Server02");
               bool IsInt = true;
               try
               {
                   Convert.ToInt32(si);
               }
               catch { IsInt = false; }
               if (!IsInt) throw new Exception("Err_Server03");
           }


           long verint = 0;

           string str1 = sArray[0];
           string str2 = sArray[1];
           string str3 = sArray[2];
           string str4 = sArray[3];

           if (str2.Length == 1) str2 = "00" + str2;
           else if (str2.Length == 2) str2 = "0" + str2;
           if (str3.Length == 1) str3 = "00" + str3;
           else if (str3.Length == 2) str3 = "0" + str3;
           if (str4.Length == 1) str4 = "00" + str4;
           else if (str4.Length == 2) str4 = "0" + str4;

           string strAll = str1 + str2 + str3 + str4;
           verint = Convert.ToInt64(strAll);

           return verint;
       }


       /// <summary>
       /// Blocks until the download to clientFile completes or throws.
       /// </summary>
       public static void DownFile(string myUrl, string clientFile)
       {
           System.Net.WebClient wc = new System.Net.WebClient();
           wc.DownloadFile(myUrl, clientFile);
       }


       /// <summary>
       /// The destination comes first and the source second. Files that already exist in the
       /// destination are overwritten, and subfolders are copied by recursion with their paths
       /// joined by a backslash.
       /// </summary>
       public static void CopyDirectory(string objDirName, string sourceDirName)
       {
           DirectoryInfo source = new DirectoryInfo(sourceDirName);
           if (!(source.Exists)) throw new Exception("不存在源文件夹!");


            DirectoryInfo dest = new DirectoryInfo(objDirName);

           if (!(dest.Exists)) dest.Create();
 
           foreach (FileInfo file in source.GetFiles())
                {
                    file.CopyTo(objDirName + @"\" + file.Name, true);
                }
            foreach (DirectoryInfo dir in source.GetDirectories())
                {
                    string strSubDirName = objDirName + @"\" + dir.Name, strSubSourceDirName = dir.FullName;
                    CopyDirectory(strSubDirName, strSubSourceDirName);
                }
           return;
       }


       /// <summary>
       /// Returns the web service's reply to GetVer unchanged; GetVerToInt_server converts it for
       /// comparison.
       /// </summary>
       public static string GetVerFromServer()
       {
           talsavelWeb.talsavelLottery talsavel = new talsavelWeb.talsavelLottery();
           string strRetStatus = talsavel.GetVer("D35");
           return strRetStatus;
       }


       /// <summary>
       /// Waits at most 10 seconds and returns whether or not the program has exited. Any failure
       /// is rethrown as a new exception that keeps only the message, prefixed with Err_JY.
       /// </summary>
       public static void ExecuteDec(string environmentPath, string exefileName)
       {
           try
           {
               using (System.Diagnostics.Process pro = new System.Diagnostics.Process())
               {
                   // This stays in effect for the whole process after the method returns, so later
                   // relative paths resolve against environmentPath.
                   System.Environment.CurrentDirectory = environmentPath;

                   pro.StartInfo.FileName = exefileName;
                   pro.Start();
                   pro.WaitForExit(10000);//等待进程10秒
               }
           }
           catch (Exception ex)
           {
               throw new Exception ("Err_JY" + ex.Message);
           }
           return;
       }


       

      /// <summary>
      /// Does nothing if dir is missing. Files have their attributes reset so read-only ones can be
      /// deleted, and subfolders are emptied by recursion first because Directory.Delete without
      /// the recursive flag needs an empty folder.
      /// </summary>
      public static void DeleteFolder(string dir)
      {
          DirectoryInfo dinfo = new DirectoryInfo(dir);
          if (dinfo.Exists != false)
          {
              foreach (string d in Directory.GetFileSystemEntries(dir))
              {
                  if (File.Exists(d))
                  {
                      FileInfo fi = new FileInfo(d);
                      fi.Attributes = FileAttributes.Normal;
                      File.Delete(d);//直接删除其中的文件  
                  }
                  else
                      DeleteFolder(d);//递归删除子文件夹  
              }
              Directory.Delete(dir);//删除已空文件夹  
          }
      }


       /// <summary>
       /// Ignores a missing file and clears its attributes first so a read-only file can still be
       /// deleted.
       /// </summary>
       public static void DeleteFile(string a_file)
       {
           FileInfo fi = new FileInfo(a_file);
           if (fi.Exists)
           {
               fi.Attributes = FileAttributes.Normal;
               File.Delete(a_file);
           }
       }

    }
}
