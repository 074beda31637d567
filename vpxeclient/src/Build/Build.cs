/*
 * Extends pxeHostBuild with a static table of PXE boot file lists and GUID-setting constructors.
 * The static constructor fills the table once, and each entry pairs an installation type and three
 * version numbers with an ordered list of file names. Every constructor marks the build as
 * enabled. ToString renders the major and minor version with the build number.
 */
using System;
using System.Collections.Generic;
using vimPXE;

namespace vpxeclient.Build
{
   public class Build : pxeHostBuild
   {
      /// <summary>
      /// This field is shared by all instances and filled once by the static constructor.
      /// </summary>
      public static List<PXEFileList> PXEFiles;
      static Build()
      {
         PXEFiles = new List<PXEFileList>();

         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateful, 3, 5, 0,
            new string[] { "vmkernel.gz", "binmod.tgz", "ienviron.tgz", "cim.tgz", "oem.tgz", "license.tgz", "install.tgz" }));


         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateless, 3, 5, 0,
            new string[] { "vmkernel.gz", "binmod.tgz", "environ.tgz", "cim.tgz", "oem.tgz", "license.tgz"}));

         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateless, 4, 0, 0,
            new string[] { "vmkboot.gz", "vmk.gz", "sys.vgz", "cim.vgz", "cimstg.tgz", "oem.tgz", "license.tgz" }));
         
         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateful, 4, 0, 1,
            new string[] { "vmkboot.gz", "vmkernel.gz", "sys.vgz", "cim.vgz", "ienviron.tgz", "image.tgz", "install.tgz" }));

         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateful, 4, 0, 0,
            new string[] { "vmkboot.gz", "vmkernel.gz", "base.vgz", "cim.vgz", "ienviron.tgz", "image.tgz", "install.tgz" }));

         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateful, 4, 1, 0,
            new string[] { "vmkboot.gz", "vmkernel.gz", "sys.vgz", "cim.vgz", "ienviron.vgz", "install.vgz","imagedd.bz2","imagedd.md5" }));


         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateless, 4, 1, 0,
           new string[] { "vmkboot.gz", "vmkernel.gz", "sys.vgz", "cim.vgz", "oem.tgz" }));
         // This entry has the same type and numbers as the one above but a different file set, so
         // a match on those keys alone can hit either one.
         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateless, 4, 1, 0,
            new string[] { "b.z", "k.z", "s.z", "c.z", "oem.tgz" }));

         PXEFiles.Add(new PXEFileList(pxeInstallationType.stateful, 5, 0, 0,
          new string[] {"tboot.b00","b.b00","useropts.gz","k.b00","a.b00","s.v00","weaselin.v00","tools.t00","imgdb.tgz","imgpayld.tgz"}));



      }

      /// <summary>
      /// This constructor gives a fresh random GUID. The others rebuild it from 16 bytes or from
      /// GUID text, and they throw on malformed input.
      /// </summary>
      public Build()
      {
         GUID = Guid.NewGuid();
         enabled = true;
      }
      public Build(byte[] b)
      {
         GUID = new Guid(b);
         enabled = true;
      }
      public Build(string g)
      {
         GUID = new Guid(g);
         enabled = true;
      }
      public override string ToString()
      {
         // With MajorVersion 4, MinorVersion 1 and build 12, the text ends in "4.1 build-12".
         return string.Format("VMware ESXi {0}.{1} build-{2}", MajorVersion, MinorVersion, build);
      }
   }
}
