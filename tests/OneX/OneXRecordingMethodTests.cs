/*
 * Checks which call states the recording adapter reports when it is logged in as "recorder" and
 * watches only 202. A call from 201 that 202 answers is reported as "Connected 202", while 201's
 * own hang-up is not reported. A call from 202 to an unknown number and 202's later hang-up of it
 * are each reported as "HangUp 202". Each report is taken in order from a queue, and a quiet
 * window at the end shows that nothing else arrived.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using OneXAdapterSample;
using PhoneSystemStandIn;
using Xunit;

namespace Tests.OneX
{
    public class OneXRecordingMethodTests
    {
        [Fact]
        public void ReportsConnectsOfWatchedExtensionsAndTheirOwnHangUpsAndFailures()
        {
            using (PhoneSystem phoneSystem = Line.StartPhoneSystem())
            using (Line a = new Line(phoneSystem, "201"))
            using (Line b = new Line(phoneSystem, "202"))
            {
                BlockingCollection<string> seen = new BlockingCollection<string>();
                OneXRecordingMethod recorder = new OneXRecordingMethod("127.0.0.1", phoneSystem.Port.ToString(), "recorder", "pw", "1.0");
                // Only 202 is watched, so events about 201 alone must produce no report.
                recorder.listExtensionNum = new List<string> { "202" };
                recorder.GetCallStatusEvent += (status, number) => seen.Add(status + " " + number);
                Assert.True(recorder.Login());
                try
                {
                    a.Phone.MakeCall("202");
                    b.Expect("Ringing 201");
                    // Answer is retried until it returns true, because the adapter may raise
                    // Ringing before its own state is ready.
                    Line.Eventually(() => b.Phone.Answer("201"));
                    Expect(seen, "Connected 202");

                    // 201 clears: the releasing extension is not watched, so nothing is reported.
                    Line.Eventually(() => a.Phone.HangUp("202"));
                    b.Expect("Connected 201", "HangUp 201");

                    b.Phone.MakeCall("299");
                    Expect(seen, "HangUp 202");
                    b.Expect("Failed 299");
                    Line.Eventually(() => b.Phone.HangUp("299"));
                    Expect(seen, "HangUp 202");
                    string more;
                    // A 700 ms silence after the last expected report shows that no extra report
                    // follows.
                    Assert.False(seen.TryTake(out more, 700), "unexpected " + more);
                }
                finally
                {
                    // The recording adapter has no logout; stop its WebSocket service so its threads end.
                    ((WebSocketService)typeof(OneXRecordingMethod).GetField("service", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(recorder)).Stop();
                }
            }
        }

        static void Expect(BlockingCollection<string> seen, string text)
        {
            string got;
            Assert.True(seen.TryTake(out got, 5000), "no report; expected " + text);
            Assert.Equal(text, got);
        }
    }
}
