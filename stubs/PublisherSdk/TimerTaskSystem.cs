// Stand-in for the publisher framework's timer service: keeps the tasks it is given; nothing here ticks them.
using System;
using System.Collections.Generic;

public class TimerTaskSystem : LTFramework.MonoSingleton<TimerTaskSystem>{
    private sealed class TimerTask{
        public Action action;
        public float interval;
        public int count;
        public TimerUnit unit;
    }

    private readonly Dictionary<int, TimerTask> tasks_ = new Dictionary<int, TimerTask>();
    private int nextId_;

    /// <summary>Keeps the task and returns its id (ids start at 0, so -1 can mean "none").</summary>
    public int AddTimerTask(Action action, float interval, int count, TimerUnit unit){
        TimerTask task = new TimerTask();
        task.action = action;
        task.interval = interval;
        task.count = count;
        task.unit = unit;
        int id = nextId_++;
        tasks_.Add(id, task);
        return id;
    }

    public void DeleteTimerTask(int id){
        tasks_.Remove(id);
    }
}
