using System;
using Xunit;

namespace Tests.Part
{
    /// <summary>
    /// The host module's fragments that run on their own: the facade to the active STEP model and
    /// the allocators over the native memory stand-ins.
    /// </summary>
    public unsafe class Module1Tests
    {
        [Fact]
        public void CurrentStepDocumentIsTheActiveDocumentsModel()
        {
            var session = new HostSession();
            Assert.True(Module1.GetCurrentStepDocument(null) == session.Stp);
            session.Bcad.Documents.Add();
            Assert.True(Module1.GetCurrentStepDocument(null) == session.Stp);
            session.Bcad.Documents.Close();
            Assert.Null(Module1.GetCurrentStepDocument(null));
        }

        [Fact]
        public void AllocatorsCheckTheCountThenAllocateAndFree()
        {
            Assert.True(Module1.AllocateCurvePointers(null, 0) == null);
            foreach (ulong count in new ulong[] { 4, 1024 })
            {
                GE3D.Curve3d** block = Module1.AllocateCurvePointers(null, count);
                Assert.True(block != null);
                block[count - 1] = (GE3D.Curve3d*)7;
                Assert.True(block[count - 1] == (GE3D.Curve3d*)7);
                Module1.FreeRawMemory(block);
            }
            Assert.Throws<OverflowException>(() => { Module1.AllocateCurvePointers(null, 2305843009213693952UL); });
        }
    }
}
