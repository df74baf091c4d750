/*
 * Builds the decode RAM table for a direct-display driver-chip plugin. GetDecodeRamTable writes
 * decode settings into the receiver card held in the receiver field, and can recompute them first.
 * It then merges that card's A and B tables into the caller's array. Packet retrieval returns an
 * empty list, and read-back analysis leaves the card untouched.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using ChipCommon.Attributes;
using ChipCommon.Interfaces;

using Nova.PDLayer.Plugins.ChipCommon.Abstracts;
using Nova.SILayer.HardwareWrapper;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.PDLayer.Plugins.ChipCommonUI;
using System.Windows;

namespace DeocdeChip_DicrectCodeND
{
    /// <summary>
    /// Description:     驱动芯片之：直显芯片–低频水平/垂直偶解码方式  插件
    /// </summary>
    [ChipPluginAttribute("DicrectCodeND", "1", false, "1.0.0", "")]
    public class DeocdeChip_DicrectCodeND : CodeChipAbstract, ICommunication2, IConvertChipReadDataFromScanBoard, IDecodeCbbInterface
    {

        #region====================GetChipPackages-读取驱动芯片通讯数据包========
        
        public List<TSource> GetPackages<TSource>()
        {
            return new List<TSource>();
        }
        #endregion

        #region==========AnalysisChipRelatedData-【通用】分析卡收上来的回读参数中自身相关的数据==========

        /// <summary>
        /// Captured once when the plugin is constructed; every decode setting below is read from
        /// and written to this card's ConstData.
        /// </summary>
        private readonly ReceiverCard receiver = CommonConstValue.Instance.ReceiverCardInstance;

        public void AnalysisChipRelatedData(CabinetConvertHelper.RecviverCardReadParam readScanBoardParam, ref ReceiverCard card)
        { 
        }
        #endregion

        #region==========读取描点芯片参数固定写死的一张表==========
        /// <summary>
        /// 读取描点芯片参数固定写死的一张表
        /// </summary>
        public byte[] GetDecodeRamTable([Optional]byte[] ramtable,[Optional]bool issmart)
        {
            receiver.ConstData.DecodeParamCBB.DecodeParallel = 0;  //并行切换个数默认为0,
            // When the caller omits issmart it is false, so the inherited init and table update
            // run only on request.
            if (issmart)
            {
                this.InitDecodeParam();
                this.UpdateDecodeRamTable(
                    receiver.ConstData.DecodeParamCBB.BlankTime,
                    receiver.ConstData.DecodeParamCBB.RowChangPointEndLabCbb,
                    receiver.ConstData.DecodeParamCBB.RowCtrlEnd);
            }
                
            receiver.ConstData.DecodeParamCBB.ScanSwitchBaseAddr = 0;

            int length =
                receiver.ConstData.DecodeParamCBB.DecodeRamTableA==null?
                0
                :receiver.ConstData.DecodeParamCBB.DecodeRamTableA.Length;

            // The first switch base address is table A's length rounded up to even: a length of 7
            // gives 8, 6 stays 6, and a null table gives 0.
            receiver.ConstData.DecodeParamCBB.FirstScanSwitchBaseAddr = (uint)(length % 2 == 0 ? length : (length + 1));

            // Because ramtable is passed by ref, the returned array is whatever the merge leaves
            // in it, and it may replace the caller's original.
            CopyArrayMerge(null,
                receiver.ConstData.DecodeParamCBB.DecodeRamTableA,
                receiver.ConstData.DecodeParamCBB.DecodeRamTableB, ref ramtable);
            return ramtable;
        }

        #endregion
    }
}
