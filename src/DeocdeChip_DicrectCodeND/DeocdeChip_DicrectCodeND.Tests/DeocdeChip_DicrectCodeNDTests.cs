/*
 * Checks that the plug-in joins table A and table B into one RAM table, with a zero after any
 * odd-length part. Case one traces {1,2,3} to {1,2,3,0}, then {4,5}, and expects
 * FirstScanSwitchBaseAddr to be that padded length of 4.
 */
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommonUI;
using Xunit;

namespace DeocdeChip_DicrectCodeND.Tests
{
    public class DeocdeChip_DicrectCodeNDTests
    {
        [Theory]
        [InlineData(new byte[] { 1, 2, 3 }, false, new byte[] { 1, 2, 3, 0, 4, 5 }, 4u)]
        [InlineData(null, true, new byte[] { 4, 5 }, 0u)]
        public void GetDecodeRamTable_MergesTablesAtEvenAddresses(byte[] tableA, bool issmart, byte[] expected, uint firstScanSwitchBaseAddr)
        {
            // The parameters sit on a static singleton shared by every case, so each case sets
            // them before the call.
            DecodeParamCBB param = CommonConstValue.Instance.ReceiverCardInstance.ConstData.DecodeParamCBB;
            param.DecodeRamTableA = tableA;
            param.DecodeRamTableB = new byte[] { 4, 5 };
            // A nonzero value, so the last assertion shows that the call resets it to 0.
            param.DecodeParallel = 2;
            Assert.Equal(expected, new DeocdeChip_DicrectCodeND().GetDecodeRamTable(null, issmart));
            Assert.Equal(firstScanSwitchBaseAddr, param.FirstScanSwitchBaseAddr);
            Assert.Equal(0, param.DecodeParallel);
        }
    }
}
