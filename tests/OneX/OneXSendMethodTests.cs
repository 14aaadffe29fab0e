using System.Net;
using PhoneSystemStandIn;
using Xunit;

namespace Tests.OneX
{
    public class OneXSendMethodTests
    {
        [Fact]
        public void LoginKeepsTheSessionAliveUntilLogout()
        {
            using (PhoneSystem phoneSystem = Line.StartPhoneSystem())
            {
                // Not in a using block: the test logs this line out itself and then checks that
                // the session is gone.
                Line a = new Line(phoneSystem, "201");
                Assert.Equal("201", a.Phone.responseDetails.userExtension);
                HttpStatusCode status;
                // Heartbeat reports its HTTP status through the out parameter, and OK shows the
                // login session is live.
                a.Phone.Heartbeat(out status);
                Assert.Equal(HttpStatusCode.OK, status);

                a.Phone.Logout();
                Assert.False(a.Phone.responseDetails.isLoggedIn);
                // After Logout the same request gets Unauthorized, since the session was ended.
                a.Phone.Heartbeat(out status);
                Assert.Equal(HttpStatusCode.Unauthorized, status);
            }
        }

        [Fact]
        public void LoginWithAWrongPasswordFails()
        {
            using (PhoneSystem phoneSystem = Line.StartPhoneSystem())
            {
                // Built directly rather than through Line, because Line asserts that Login
                // succeeds.
                OneXAdapterSample.OneXSendMethod phone = new OneXAdapterSample.OneXSendMethod("127.0.0.1", phoneSystem.Port.ToString(), "201", "wrong", "1.0");
                Assert.False(phone.Login());
                Assert.False(phone.responseDetails.isLoggedIn);
            }
        }

        [Fact]
        public void MakeCallRingsBothSidesAndAnswerConnectsThem()
        {
            using (PhoneSystem phoneSystem = Line.StartPhoneSystem())
            using (Line a = new Line(phoneSystem, "201"))
            using (Line b = new Line(phoneSystem, "202"))
            {
                // With no call from 201 yet, there is nothing to answer and Answer returns false.
                Assert.False(b.Phone.Answer("201"));
                a.Phone.MakeCall("202");
                a.Expect("Ringing 202");
                b.Expect("Ringing 201");

                // Retried until it succeeds, since the incoming call may not be in b's maps when
                // its Ringing event arrives.
                Line.Eventually(() => b.Phone.Answer("201"));
                a.Expect("Connected 202");
                b.Expect("Connected 201");
                // The first entry for a number stays: the caller's is Alerting, the called side's Incoming.
                Assert.Equal(OneXAdapterSample.CallNotificationStatus.Alerting, a.Phone.DicCallQueue["202"].Status);
                Assert.Equal(OneXAdapterSample.CallNotificationStatus.Incoming, b.Phone.DicCallQueue["201"].Status);
            }
        }

        [Fact]
        public void HoldOrUnHoldHoldsAndThenRetrieves()
        {
            using (PhoneSystem phoneSystem = Line.StartPhoneSystem())
            using (Line a = new Line(phoneSystem, "201"))
            using (Line b = new Line(phoneSystem, "202"))
            {
                Connect(a, b);
                // On a connected call HoldOrUnHold holds it, and DicCallStatus then gains an entry
                // for the number.
                Assert.True(a.Phone.HoldOrUnHold("202"));
                a.Expect("Hold 202");
                b.Expect("Hold 201");
                Line.Eventually(() => a.Phone.DicCallStatus.ContainsKey("202"));

                // A second call on the held number retrieves it, and the DicCallStatus entry is
                // removed.
                Assert.True(a.Phone.HoldOrUnHold("202"));
                a.Expect("Connected 202");
                b.Expect("Connected 201");
                Line.Eventually(() => !a.Phone.DicCallStatus.ContainsKey("202"));
            }
        }

        [Fact]
        public void HangUpClearsTheCallOnBothSides()
        {
            using (PhoneSystem phoneSystem = Line.StartPhoneSystem())
            using (Line a = new Line(phoneSystem, "201"))
            using (Line b = new Line(phoneSystem, "202"))
            {
                Connect(a, b);
                // Either side may hang up, and both get a HangUp report.
                Assert.True(b.Phone.HangUp("201"));
                a.Expect("HangUp 202");
                b.Expect("HangUp 201");
                Line.Eventually(() => a.Phone.DicCallQueue.Count == 0 && b.Phone.DicCallQueue.Count == 0);
                // Once the call is gone from the maps, a second HangUp returns false.
                Assert.False(b.Phone.HangUp("201"));
            }
        }

        [Fact]
        public void TransferCallsTheTargetAndJoinsItWithTheHeldParty()
        {
            using (PhoneSystem phoneSystem = Line.StartPhoneSystem())
            using (Line a = new Line(phoneSystem, "201"))
            using (Line b = new Line(phoneSystem, "202"))
            using (Line c = new Line(phoneSystem, "203"))
            {
                Connect(a, b);
                // Transfer first holds 202, then rings the target 203 from 201.
                Assert.True(a.Phone.Transfer("202", "203"));
                a.Expect("Hold 202", "Ringing 203");
                b.Expect("Hold 201");
                c.Expect("Ringing 201");

                // The target answers; the adapter sends the transfer on that Established event.
                Line.Eventually(() => c.Phone.Answer("201"));
                // After 203 answers, a sees its consultation call connect and then both of its
                // calls end as 202 and 203 are joined.
                a.Expect("Connected 203", "HangUp 202", "HangUp 203");
                b.Expect("HangUp 201", "Connected 203");
                c.Expect("Connected 201", "HangUp 201", "Connected 202");
                // The transfer state is reset once the join is made.
                Assert.False(a.Phone.IsTransfer);
                Assert.Equal("", a.Phone.HeldID);

                // b and c are now on a call of their own, which b ends.
                Line.Eventually(() => b.Phone.HangUp("203"));
                b.Expect("HangUp 203");
                c.Expect("HangUp 202");
            }
        }

        [Fact]
        public void ACallToANumberNobodyIsOnFailsUntilItIsCleared()
        {
            using (PhoneSystem phoneSystem = Line.StartPhoneSystem())
            using (Line a = new Line(phoneSystem, "201"))
            {
                a.Phone.MakeCall("299");
                a.Expect("Failed 299");
                // The failed call still keeps an entry in DicCallQueue.
                Line.Eventually(() => a.Phone.DicCallQueue.ContainsKey("299"));

                // RetrieveTransfer on that number clears it and raises HangUp.
                a.Phone.RetrieveTransfer("299");
                a.Expect("HangUp 299");
                Line.Eventually(() => a.Phone.DicCallQueue.Count == 0);
            }
        }

        static void Connect(Line a, Line b)
        {
            string aNumber = a.Phone.ExtensionNum, bNumber = b.Phone.ExtensionNum;
            a.Phone.MakeCall(bNumber);
            a.Expect("Ringing " + bNumber);
            b.Expect("Ringing " + aNumber);
            Line.Eventually(() => b.Phone.Answer(aNumber));
            a.Expect("Connected " + bNumber);
            b.Expect("Connected " + aNumber);
            // Settle waits on each adapter's event-queue lock, so the handling of the Connected
            // batch is finished before the caller goes on.
            a.Settle();
            b.Settle();
        }
    }
}
