/*
 * XML-serializable wrapper around an array of pxeBackupFile, built from a BackupFiles collection
 * and turned into or out of XML text through pxeSerializer.
 */
using System;
using System.Xml.Serialization;


namespace ralroto
{
    [XmlRoot("pxeBackupFileArray", IsNullable = false)]
    public class pxeBackupFileArray
    {

        public pxeBackupFile[] backupFiles;

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor.
        /// </summary>
        public pxeBackupFileArray()
        {
        }


        /// <summary>
        /// If ConvertToArray throws, the error is logged and backupFiles stays null.
        /// </summary>
        public pxeBackupFileArray(BackupFiles backupFiles)
        {
            try
            {
                this.backupFiles = backupFiles.ConvertToArray();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }

        }


        /// <summary>
        /// Indexes straight into backupFiles; an index outside 0 to Length-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public virtual pxeBackupFile this[int Index]
        {
            get
            {
                return backupFiles[Index];
            }
            set
            {
                backupFiles[Index] = value;
            }
        }


        public static pxeBackupFileArray DeserializeObject(string pXmlizedString)
        {
            return (pxeBackupFileArray)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeBackupFileArray));
        }

        public static string SerializeObject(pxeBackupFileArray pObject)
        {
            string XmlizedString = pxeSerializer.SerializeObject(pObject,typeof(pxeBackupFileArray));
            return XmlizedString;
        }


    }




}
