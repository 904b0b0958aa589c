/*
 * Checks that ExternalResourceControlCollection makes several controls act as one. Reading Active
 * or Operable gives true when any member reports true. Setting Operable, both AbortCommunication
 * overloads, and adding or removing handlers on the three events are each passed on to every
 * member. The tests drive two RecordingControl members and then read back what each one received.
 */
using System;
using Xunit;
using ForCon = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.Tests
{

    public class ExternalResourceControlCollectionTests
    {

        /// <summary>
        /// Records calls instead of controlling a resource. Active and Operable are plain settable
        /// properties so a test can choose what the collection reads. Aborts counts calls to the
        /// overload without an argument, and Error keeps the exception passed to the other
        /// overload.
        /// </summary>
        private class RecordingControl : ForCon.IExternalResourceControl
        {

            public bool Active { get; set; }

            public bool Operable { get; set; }

            public int Aborts { get; private set; }

            public Prim.ExternalResourceCommunicationException Error { get; private set; }

            public void AbortCommunication()
            {
                this.Aborts++;
            }

            public void AbortCommunication(Prim.ExternalResourceCommunicationException e)
            {
                this.Error = e;
            }

            /// <summary>
            /// Raises each of the three events once with this control as sender; the
            /// null-conditional calls skip events that have no subscribers.
            /// </summary>
            public void RaiseAll()
            {
                this.ActiveChanged?.Invoke(this, EventArgs.Empty);
                this.CommandIssuing?.Invoke(this, EventArgs.Empty);
                this.CommandIssued?.Invoke(this, EventArgs.Empty);
            }

            public event EventHandler ActiveChanged;

            public event EventHandler CommandIssuing;

            public event EventHandler CommandIssued;

        }

        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so every test starts with
        /// fresh controls whose counts are zero.
        /// </summary>
        private readonly RecordingControl first = new RecordingControl();
        private readonly RecordingControl second = new RecordingControl();
        private readonly ForCon.IExternalResourceControl collection;

        public ExternalResourceControlCollectionTests()
        {
            this.collection = new ExternalResourceControlCollection<RecordingControl>(new[] { this.first, this.second });
        }

        [Fact]
        public void NullControlsAreNeitherActiveNorOperable()
        {
            // A collection initializer needs an Add method, so the collection can also be filled
            // item by item, not only from an array.
            ForCon.IExternalResourceControl nulls = new ExternalResourceControlCollection<ForCon.IExternalResourceControl>
                { new NullExternalResourceControl(), new NullExternalResourceControl() };

            // The set reaches both null controls, yet Operable still reads false, so null controls
            // neither take nor report the value.
            nulls.Operable = true;

            Assert.False(nulls.Active);
            Assert.False(nulls.Operable);
        }

        [Fact]
        public void ActiveAndOperableWhenAnyControlIs()
        {
            Assert.False(this.collection.Active);
            Assert.False(this.collection.Operable);

            // One true member is enough on each property (the second for Active, the first for
            // Operable), so the rule is "any", not "all".
            this.second.Active = true;
            this.first.Operable = true;

            Assert.True(this.collection.Active);
            Assert.True(this.collection.Operable);
        }

        [Fact]
        public void SettingOperableReachesEveryControl()
        {
            this.collection.Operable = true;

            Assert.True(this.first.Operable);
            Assert.True(this.second.Operable);
        }

        [Fact]
        public void AbortCommunicationReachesEveryControl()
        {
            Prim.ExternalResourceCommunicationException error = new Prim.ExternalResourceCommunicationException();

            this.collection.AbortCommunication();
            this.collection.AbortCommunication(error);

            // Each overload reached each control exactly once, and both controls received the same
            // exception instance.
            Assert.Equal(1, this.first.Aborts);
            Assert.Equal(1, this.second.Aborts);
            Assert.Same(error, this.first.Error);
            Assert.Same(error, this.second.Error);
        }

        [Fact]
        public void EventSubscriptionsReachEveryControl()
        {
            int raised = 0;
            EventHandler handler = delegate { raised++; };

            this.collection.ActiveChanged += handler;
            this.collection.CommandIssuing += handler;
            this.collection.CommandIssued += handler;
            this.first.RaiseAll();
            this.second.RaiseAll();
            // Two controls each raise three events into one shared handler, so the count is 2 × 3
            // = 6.
            Assert.Equal(6, raised);

            this.collection.ActiveChanged -= handler;
            this.collection.CommandIssuing -= handler;
            this.collection.CommandIssued -= handler;
            this.first.RaiseAll();
            this.second.RaiseAll();
            // The count stays at 6, so removing the handler also reached every control.
            Assert.Equal(6, raised);
        }

    }

}
