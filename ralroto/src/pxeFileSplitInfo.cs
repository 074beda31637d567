/*
 * Plain data holder of three public integer fields for a split number, total split count and block
 * size, with no logic.
 */
using System.Web;
using System.Web.Security;
using System.Xml.Serialization;
using Nini.Config;
using log4net;
using System.Data.SQLite;
using TelvoVia;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

public class pxeFileSplitInfo
{
    public int split ;
    public int totalNumberSplit;
    public int blockSize;
}
