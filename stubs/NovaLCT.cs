// Stands in for NovaLCT, the host that loads chip plug-ins, and for the part of its SDK that this plug-in uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ChipCommon.Attributes;
using ChipCommon.Interfaces;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommonUI;

Type type = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.GetCustomAttribute<ChipPluginAttribute>() != null);
DecodeParamCBB param = CommonConstValue.Instance.ReceiverCardInstance.ConstData.DecodeParamCBB;
param.DecodeRamTableA = Convert.FromHexString(args[1]);
param.DecodeRamTableB = Convert.FromHexString(args[2]);
byte[] ramtable = ((IDecodeCbbInterface)Activator.CreateInstance(type)).GetDecodeRamTable(null, args.Length > 3);
Console.WriteLine($"{type.Name} {Convert.ToHexString(ramtable)} {param.FirstScanSwitchBaseAddr}");

namespace ChipCommon.Attributes
{
    public class ChipPluginAttribute : Attribute
    {
        public ChipPluginAttribute(string name, string code, bool isDefault, string version, string description) { }
    }
}

namespace ChipCommon.Interfaces
{
    public interface IConvertChipReadDataFromScanBoard { void AnalysisChipRelatedData(CabinetConvertHelper.RecviverCardReadParam readScanBoardParam, ref ReceiverCard card); }

    public interface IDecodeCbbInterface { byte[] GetDecodeRamTable(byte[] ramtable, bool issmart); }
}

namespace Nova.SILayer.HardwareWrapper
{
    public interface ICommunication2 { List<TSource> GetPackages<TSource>(); }
}

namespace Nova.DMLayer.Object.ScanBoard
{
    public class ReceiverCard { public ConstData ConstData = new ConstData(); }

    public class ConstData { public DecodeParamCBB DecodeParamCBB = new DecodeParamCBB(); }

    public class DecodeParamCBB
    {
        public int DecodeParallel, BlankTime, RowChangPointEndLabCbb, RowCtrlEnd;
        public uint ScanSwitchBaseAddr, FirstScanSwitchBaseAddr;
        public byte[] DecodeRamTableA, DecodeRamTableB;
    }
}

namespace Nova.DMLayer.Object.Cabinet
{
    public class CabinetConvertHelper { public class RecviverCardReadParam { } }
}

namespace Nova.PDLayer.Plugins.ChipCommonUI
{
    public class CommonConstValue
    {
        public static readonly CommonConstValue Instance = new CommonConstValue();
        public ReceiverCard ReceiverCardInstance = new ReceiverCard();
    }
}

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    public abstract class CodeChipAbstract
    {
        // NovaLCT's own table generation is not rebuilt: the tables stay as the host set them.
        protected virtual void InitDecodeParam() { }
        protected virtual void UpdateDecodeRamTable(int blankTime, int rowChangPointEnd, int rowCtrlEnd) { }

        protected void CopyArrayMerge(byte[] head, byte[] tableA, byte[] tableB, ref byte[] ramtable)
        {
            List<byte> merged = new List<byte>();
            foreach (byte[] table in new[] { head, tableA, tableB })
            {
                merged.AddRange(table ?? new byte[0]);
                if (merged.Count % 2 == 1)
                {
                    merged.Add(0);
                }
            }
            ramtable = merged.ToArray();
        }
    }
}
