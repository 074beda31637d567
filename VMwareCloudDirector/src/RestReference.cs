/*
 * Small holders passed between the REST client and its callers: ReferencesType pairs an absolute
 * resource URI with a kind from application_vnd_vmware_cloud, and PostDataContent carries a
 * request body with a content type fixed at construction.
 */
using System;

namespace VMwareCloudDirector
{
    public class ReferencesType
    {
        public Uri href;
        public application_vnd_vmware_cloud type;

        public ReferencesType()
        {
        }

        public ReferencesType(application_vnd_vmware_cloud ltype, Uri lUri)
        {
            this.type = ltype;
            this.href = lUri;
        }

        public ReferencesType(application_vnd_vmware_cloud ltype, string lUri)
        {
            this.type = ltype;
            // new Uri(string) needs an absolute URI, so a relative or malformed string throws
            // UriFormatException here.
            this.href = new Uri(lUri);
        }
    }

    public class PostDataContent
    {
        private string _contentType;
        public string data;

        public PostDataContent(string lcontentType)
        {
            _contentType = lcontentType;
        }

        public string contentType
        {
            get
            {
                return _contentType;
            }
        }
    }
}
