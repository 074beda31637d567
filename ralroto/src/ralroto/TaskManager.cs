using System;

namespace ralroto
{
    /// <summary>
    /// Fixed ring of tasks polled by id; an id is the task's slot, reused once the ring wraps.
    /// </summary>
    public class TaskManager
    {
        private readonly pxeTask[] tasks;
        private int next;

        public TaskManager(int size)
        {
            tasks = new pxeTask[size];
        }

        public int Lenght
        {
            get { return tasks.Length; }
        }

        public pxeTask this[int id]
        {
            get { return (id >= 0 && id < tasks.Length) ? tasks[id] : null; }
        }

        public pxeTask AddTask(Guid lclient)
        {
            pxeTask ltask = new pxeTask(lclient);
            lock (tasks)
            {
                ltask.id = next;
                tasks[next] = ltask;
                next = (next + 1) % tasks.Length;
            }
            return ltask;
        }
    }
}
