using System;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.ComponentModel;
namespace ralroto
{
    public partial class vimpxe : ralroto_base
    {
         /// <summary>
        /// Remove a single VMTool entry
        /// </summary>
        /// <param name="lguid"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Remove a single VMtools")]
        public bool vmToolsRemove(Guid lguid)
        {
            // A remove call here is synchronous only; the result is the bool left in ret by the
            // worker.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _vmToolsRemove(lguid, ref ltask);
             return (bool)ltask.ret;

        }
         /// <summary>
        /// Add a single VMTool entry to the server
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Add a vmTools")]
        public bool vmToolsAdd(pxeVMwareTool file,pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));

            _vmToolsAdd(file,lSplitInfo, ref ltask);

             return (bool)ltask.ret;

        }
        /// <summary>
        /// Add a single VMTool entry to the server
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Add a vmTools")]
        public pxeTask vmToolsAdd_task(Byte[] lbuffer,pxeVMwareTool file,pxeFileSplitInfo lSplitInfo)
        {
            // The lbuffer argument is not passed to the worker; only the descriptor and split info
            // reach _vmToolsAdd.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
			// As with the host methods, the registered task is returned at once and its ret is
			// filled later by the pool thread.
			ThreadPool.QueueUserWorkItem(delegate(Object a){
                _vmToolsAdd(file,lSplitInfo, ref ltask);
			});
             return ltask;

        }
        /// <summary>
        /// Add binary part of a VMTools file to the server
        /// </summary>
        /// <param name="lbuffer"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Add VMTools binary file part")]
        public bool vmToolsAddSplit(byte[] lbuffer, pxeVMwareTool file,pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            // Each call carries one chunk of the file; lSplitInfo tells the worker where this
            // chunk belongs in the whole file.
            _vmToolsAddSplit(lbuffer,file,lSplitInfo, ref ltask);
    
             return (bool)ltask.ret;

        }
        /// <summary>
        /// Add binary part of a VMTools file to the server
        /// </summary>
        /// <param name="lbuffer"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Add VMTools binary file part")]
        public pxeTask vmToolsAddSplit_task(byte[] lbuffer, pxeVMwareTool file,pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
			ThreadPool.QueueUserWorkItem(delegate(Object arg){
			    _vmToolsAddSplit(lbuffer,file,lSplitInfo, ref ltask);
            });
             return ltask;

        }

        /// <summary>
        /// Retrieve a single VMware Tools
        /// </summary>
        /// <param name="vmToolsGuid"></param>
        /// <returns></returns>
        /// 
        [WebMethod(EnableSession = true, Description = "Retrieve VMTools file header")]
        public bool getvmToolsFile(pxeVMwareTool file,pxeFileSplitInfo lSplitInfo)
        {
            // Downloads of tool files require an agent session, while uploads and removals require
            // a client session.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _getvmToolsFile(file,lSplitInfo, ref ltask);
            return (bool)ltask.ret;

        }
        /// <summary>
        /// Retrieve aync a single VMware Tools
        /// </summary>
        /// <param name="vmToolsGuid"></param>
        /// <returns></returns>
        /// 
        [WebMethod(EnableSession = true, Description = "Retrieve VMTools file header")]
        public pxeTask getvmToolsFile_task(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(delegate(Object arg){
              _getvmToolsFile(file, lSplitInfo, ref ltask);
			});
             return ltask;

        }
        /// <summary>
        /// Retrieve a single VMTools file part
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        /// 
        [WebMethod(EnableSession = true, Description = "Retrieve VMTools file part")]
        public byte[] getvmToolsFileSplit(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            // The chunk chosen by lSplitInfo is returned as the raw byte array in ret; a failed
            // read gives whatever the worker left in ret.
            _getvmToolsFileSplit(file, lSplitInfo, ref ltask);
             return (byte[])ltask.ret;
        }
        /// <summary>
        /// Retrieve a single VMTools file part async
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        /// 
        [WebMethod(EnableSession = true, Description = "Retrieve VMTools file part")]
        public pxeTask getvmToolsFileSplit_task(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
			ThreadPool.QueueUserWorkItem(delegate(Object a){
			     _getvmToolsFileSplit(file, lSplitInfo, ref ltask);
            });
             return ltask;
        }

        /// <summary>
        /// Retrieve a single VMware Tools
        /// </summary>
        /// <param name="vmToolsGuid"></param>
        /// <returns></returns>
        /// 
        [WebMethod(EnableSession = true, Description = "Retrieve a single VMware Tools ")]
        public pxeVMwareTool getvmTool(Guid vmToolsGuid)
        {
            // Reading tool descriptors is open to every session type, unlike the file content,
            // which needs an agent session.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getvmTool(vmToolsGuid, ref ltask);
            return (pxeVMwareTool)ltask.ret;

        }
        /// <summary>
        /// Retrieve a single VMware Tools
        /// </summary>
        /// <param name="vmToolsGuid"></param>
        /// <returns></returns>
        /// 
        [WebMethod(EnableSession = true, Description = "Retrieve a single VMware Tools ")]
        public pxeTask getvmTool_task(Guid vmToolsGuid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
			ThreadPool.QueueUserWorkItem(delegate(Object a){
			   _getvmTool(vmToolsGuid, ref ltask);
			});
             return ltask;

        }

        /// <summary>
        /// Retrieve all VMware Tools
        /// </summary>
        /// <returns></returns>
        /// 
        [WebMethod(EnableSession = true, Description = "Retrieve all VMware Tools ")]
        public pxeVMwareTool[] getvmTools()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getvmTools(ref ltask);

            // The cast assumes the worker left either an array or null in ret.
            return (pxeVMwareTool[])ltask.ret;

        }

        /// <summary>
        /// Retrieve all VMware Tools
        /// </summary>
        /// <returns></returns>
        /// 
        [WebMethod(EnableSession = true, Description = "Retrieve all VMware Tools ")]
        public pxeTask getvmTools_task( )
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
			ThreadPool.QueueUserWorkItem(delegate(Object a){
			  _getvmTools( ref ltask);
            });
             return ltask;
        }

    }
}
