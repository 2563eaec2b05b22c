/*
 * Checks DB6SeriesDeviceFactory's model-code validation, its code wizard, and which configuration
 * tables a created device exposes. Each invalid code must give exactly the resource message named
 * for its rule, and Create must return null in the same cases. The wizard test fills the wizard
 * from a full code and then from a size-only pattern. The data test flattens the node tree and
 * compares table names in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using NorroRio.ProjectARC;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls.ThreeStateTreeView;
using NorroRio.ProjectARC.DB6Series;
using Xunit;

namespace NorroRio.Tests
{
    /// <summary>
    /// DB6SeriesDeviceFactory: 形式コードの検証、ウィザード、設定データのノード。
    /// </summary>
    public class DB6SeriesDeviceFactoryTests
    {
        /// <summary>
        /// Uses the factory assembly's own resources; GetString looks each name up for the current
        /// UI culture.
        /// </summary>
        private static readonly ResourceManager Messages =
            new ResourceManager("NorroRio.ProjectARC.DB6Series.Properties.Resources", typeof(DB6SeriesDeviceFactory).Assembly);

        private readonly IDeviceFactory _factory = new DB6SeriesDeviceFactory();

        /// <summary>
        /// A null message name marks a valid code whose message must be empty.
        /// </summary>
        [Theory]
        [InlineData("DB67110000-00A", null)]
        [InlineData("DB67110000-20A", null)]
        // 長さと系列
        [InlineData("DB67110000-00", "InvalidFormatCode")]
        [InlineData("DB57110000-00A", "IsNotFormatCodeOfDBSeries")]
        // 各桁の誤った文字
        [InlineData("DB64110000-00A", "InvalidFormatCodeOfSize")]
        [InlineData("DB67X10000-00A", "InvalidFormatCodeOfAlgorithmType")]
        [InlineData("DB67100000-00A", "InvalidFormatCodeOfAdjustmentOutput1")]
        [InlineData("DB67112000-00A", "InvalidFormatCodeOfAdjustmentOutput2")]
        [InlineData("DB67110X00-00A", "InvalidFormatCodeOfCommunicationInterface")]
        [InlineData("DB67110080-00A", "InvalidFormatCodeOfTransmissionOutputSignal")]
        [InlineData("DB67110001-00A", "InvalidFormatCodeOfRemoteOutputSignal")]
        [InlineData("DB67110000X00A", "InvalidFormatCodeOfProgramFanction")]
        [InlineData("DB67110000-30A", "InvalidFormatCodeOfEventOutput")]
        [InlineData("DB67110000-0ZA", "InvalidFormatCodeOfWaterproof")]
        [InlineData("DB67110000-00B", "InvalidFormatCodeOfPowervoltage")]
        // 桁をまたぐ規則
        [InlineData("DB63120000-00A", "NotMeetSelectConditionOfAdjustmentOutput1_48x48")]
        [InlineData("DB63110A00-00A", "NotMeetSelectConditionOfComInterface_48x48")]
        [InlineData("DB63110010-00A", "CanNotSelectTransmissionSignal_48x48")]
        [InlineData("DB65120040-00A", "NotMeetSelectConditionOfTransmissionOutputsignal")]
        [InlineData("DB63110005-00A", "CanNotSelectRemoteSignalIn_48x48")]
        [InlineData("DB63110000-20A", "NotMeetSelectConditionOfEventOutput_48x48")]
        [InlineData("DB67121000-00A", "NotMeetSelectConditionOfAdjustmentOutput2")]
        [InlineData("DB6711000B-20A", "NotMeetSelectConditionOfRemoteOutputSignal")]
        [InlineData("DB65110009-20A", "NotMeetSelectConditionOfRemoteOutputSignal")]
        [InlineData("DB67130000-20A", "NotMeetSelectConditionOfEventOutput")]
        public void ValidateCode_GivesEachRuleItsOwnMessage(string code, string messageName)
        {
            string message;
            bool result = this._factory.ValidateCode(code, out message);

            // For every code, the ValidateCode result, its message, and whether Create returns a
            // device must all agree.
            Assert.Equal(messageName == null, result);
            Assert.Equal(messageName == null ? string.Empty : Messages.GetString("DB6SeriesDeviceFactory_" + messageName), message);
            Assert.Equal(result, this._factory.Create(code) != null);
        }

        [Fact]
        public void Wizard_CreatesTheCodeItWasGiven_AndASizeChangeRefillsTheOptions()
        {
            IWizard wizard = this._factory.GetWizard("DB600");
            // GetEditors loads the wizard's choices from the given code, and CreateCode rebuilds
            // that code unchanged.
            wizard.GetEditors("DB67115S1AP10A");
            Assert.Equal("DB67115S1AP10A", wizard.CreateCode());

            // サイズが変わると、サイズに依存する選択（出力2・通信・伝送・遠隔・イベント）は使える先頭の値に戻る
            wizard.GetEditors("DB63**********");
            // The asterisks leave those positions open to be refilled from the new size.
            Assert.Equal("DB63110000P00A", wizard.CreateCode());
        }

        [Fact]
        public void GetData_BuildsTheNodesThatTheOptionsCallFor()
        {
            // The expected arrays also check order: the program model adds Program and four
            // patterns, each followed by its step table, plus the output, communication,
            // transmission, remote and external tables.
            Assert.Equal(new[]
                {
                    "RunningTable", "RunningParameterTable", "SvSettingTable", "EightKindsParameter", "AlarmParameter",
                    "InputParameterTable", "OutputParameter", "MachineSetup",
                },
                TableNames("DB67110000-00A"));

            Assert.Equal(new[]
                {
                    "RunningTable", "RunningParameterTable", "SvSettingTable",
                    "Program", "Pattern1", "Pattern1Step", "Pattern2", "Pattern2Step", "Pattern3", "Pattern3Step", "Pattern4", "Pattern4Step",
                    "EightKindsParameter", "AlarmParameter", "InputParameterTable", "OutputParameter", "OutputParameterSecond",
                    "CommunicationParameter", "TransmissionParameter", "RemoteTable", "ExternalSignal", "MachineSetup",
                },
                TableNames("DB67115S1AP10A"));
        }

        private IEnumerable<string> TableNames(string code)
        {
            var dataSet = ((IConfigure)this._factory.Create(code)).GetData();
            // Tables are listed depth first, with each parent before its children.
            return dataSet.Nodes.SelectMany(Flatten).Select(r => r.Item).OfType<ConfigDataTable>().Select(r => r.Name).ToList();
        }

        private static IEnumerable<ThreeTreeNode> Flatten(ThreeTreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<ThreeTreeNode>().SelectMany(Flatten));
        }
    }
}
