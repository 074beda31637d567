/*
 * Enumerations for resource kinds, task states and capacity units; each starts at 1, so a field
 * that is never assigned holds 0, which matches no named member.
 */
namespace VMwareCloudDirector
{
    public enum application_vnd_vmware_cloud : int
    {
    vmwvirtualcenter                                                        =1,
    ProviderVdc                                                             =2,
    task                                                                    =3,
    org                                                                     =4,
    host                                                                    =5,
    vmwexternalnet                                                          =6,
    ProviderVdcReference                                                    =7
    }
   /// <summary>
   /// Values come from VCDConvert.ToTaskStatusType; queued and running mean the task is still in
   /// progress.
   /// </summary>
   public enum TaskStatusType : int { queued = 1, running = 2, success = 3, error = 4 };
   public enum Units : int { MHz = 1, GHz = 2, MB = 3, GB = 4,KB=5 };
}
