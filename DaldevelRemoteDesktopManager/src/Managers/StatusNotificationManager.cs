using System;
using System.Collections.Generic;
using System.Timers;
using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Shows status-bar messages. Timed ones are queued and removed by a one-second polling timer.
    /// </summary>
    public static class StatusNotificationManager
    {
        private static readonly System.Timers.Timer NotificationTimer;

        private static readonly Queue<NotificationEvent> Queue;
       
        static StatusNotificationManager()
        {
            StatusNotificationManager.NotificationTimer = new System.Timers.Timer(1);
            Queue = new Queue<NotificationEvent>();

            // A new timer is not enabled yet, so this branch always runs. The real interval is 1
            // second, not the 1 ms given to the constructor.
            if (!StatusNotificationManager.NotificationTimer.Enabled)
            {
                StatusNotificationManager.NotificationTimer.Interval = 1000d;
                StatusNotificationManager.NotificationTimer.Elapsed += new ElapsedEventHandler(StatusNotificationManager.OnNotificationTimerOnElapsed);
            }

            StatusNotificationManager.NotificationTimer.Stop();
            StatusNotificationManager.NotificationTimer.Start();
        }

        /// <summary>
        /// Removes at most one expired entry per tick, taking only the head. A later entry with an
        /// earlier expiry waits behind it. The timer stops when the queue is empty.
        /// </summary>
        private static void OnNotificationTimerOnElapsed(object sender, ElapsedEventArgs args)
        {
            NotificationEvent result;
            lock (Queue)
            {
                if (Queue.Count <= 0)
                {
                    NotificationTimer.Stop();
                    return;
                }

                result = Queue.Peek();
            }

            if (result?.RemovalDateTime.Ticks <= DateTime.Now.Ticks)
            {
                RemoveStatusNotification(result.ContextId, result.MessageId);
                lock (Queue)
                {
                    Queue.Dequeue();
                }
            }

            // Restarting resets the interval, so the next check comes a full second after this
            // one.
            NotificationTimer.Stop();
            NotificationTimer.Start();
        }

        private static void RemoveStatusNotification(uint contextId, uint messageId)
        {
            UIService.RemoveStatusNotification(contextId, messageId);
        }

        public static void ShowStatusNotification(string message)
        {
            UIService.PushStatusNotification(message);
        }

        /// <summary>
        /// time is in seconds. Removal can lag up to about one timer interval behind the deadline.
        /// </summary>
        public static void ShowTimedStatusNotification(string message, int time)
        {
            var (contextId, messageId) = UIService.PushStatusNotification(message);

            // The timer's tick runs on a pool thread; the queue and the timer's stop are shared with it.
            lock (Queue)
            {
                Queue.Enqueue(new NotificationEvent(contextId, messageId, DateTime.Now.AddSeconds(time)));

                // Restarts polling, since the timer stops itself once the queue drains.
                if (!NotificationTimer.Enabled)
                {
                    NotificationTimer.Start();
                }
            }
        } 

        private class NotificationEvent
        {
            public NotificationEvent(uint contextId, uint messageId)
            {
                this.ContextId = contextId;
                this.MessageId = messageId;

                this.isTimed = false;
                this.RemovalDateTime = DateTime.MinValue;
            }

            public NotificationEvent(uint contextId, uint messageId, DateTime removalDateTime)
            {
                this.ContextId = contextId;
                this.MessageId = messageId;

                this.isTimed = true;
                this.RemovalDateTime = removalDateTime;
            }

            public uint ContextId { get; set; }
            public uint MessageId { get; set; }

            public bool isTimed { get; set; }

            public DateTime RemovalDateTime { get; set; }
        }
    } 
} 
