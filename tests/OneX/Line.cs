using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using OneXAdapterSample;
using PhoneSystemStandIn;
using Xunit;

namespace Tests.OneX
{
    /// <summary>
    /// One extension logged in on the stand-in through OneXSendMethod, as the example joins it, with the
    /// GetCallStatusEvent reports it has seen ("Ringing 202").
    /// </summary>
    public sealed class Line : IDisposable
    {
        readonly BlockingCollection<string> events = new BlockingCollection<string>();

        public Line(PhoneSystem phoneSystem, string extension)
        {
            Phone = new OneXSendMethod("127.0.0.1", phoneSystem.Port.ToString(), extension, "pw", "1.0");
            Phone.ExtensionNum = extension;
            Phone.GetCallStatusEvent += (status, number) => events.Add(status + " " + number);
            Assert.True(Phone.Login());
        }

        public OneXSendMethod Phone { get; private set; }

        public void Expect(params string[] expected)
        {
            foreach (string text in expected)
            {
                string got;
                Assert.True(events.TryTake(out got, 5000), "no event; expected " + text);
                Assert.Equal(text, got);
            }
        }

        /// <summary>
        /// The adapter raises an event while it handles the event's batch under its queue's lock; taking that lock
        /// waits until the rest of the handling (its maps, a transfer it was told to make) is done.
        /// </summary>
        public void Settle()
        {
            object service = typeof(OneXSendMethod).GetField("service", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Phone);
            ICollection queue = (ICollection)service.GetType().GetField("eventQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
            lock (queue.SyncRoot)
            {
            }
        }

        /// <summary>
        /// The adapter raises its event before it updates its maps, so their state is awaited.
        /// </summary>
        public static void Eventually(Func<bool> condition)
        {
            Assert.True(System.Threading.SpinWait.SpinUntil(condition, 5000));
        }

        public void Dispose()
        {
            Phone.Logout();
        }

        public static PhoneSystem StartPhoneSystem()
        {
            PhoneSystem phoneSystem = new PhoneSystem(0, new System.Collections.Generic.Dictionary<string, string>
            {
                { "201", "pw" }, { "202", "pw" }, { "203", "pw" }, { "recorder", "pw" }
            });
            phoneSystem.Start();
            return phoneSystem;
        }
    }
}
