/*
 * Extends ReferencesType with a managed-object reference and its object type, as parsed by
 * getProvideVDC; the two constructors differ only in taking the URI as a string or as a Uri.
 */
namespace VMwareCloudDirector
{
    public class VimObjectRef : ReferencesType
    {
        public string moRef;

        public string vimObjectType;

        public VimObjectRef(application_vnd_vmware_cloud ltype, string lUri, string lmoRef, string lvimObjectType)
            : base(ltype, lUri)
        {
            moRef = lmoRef;
            vimObjectType = lvimObjectType;
        }

        public VimObjectRef(application_vnd_vmware_cloud ltype, System.Uri lUri, string lmoRef, string lvimObjectType)
            : base(ltype, lUri)
        {
            moRef = lmoRef;
            vimObjectType = lvimObjectType;
        }
    }
}
