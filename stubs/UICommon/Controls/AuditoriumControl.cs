// Stand-in for the maker's UICommon.Controls library (not served by any registry): the block where
// the station's region, site (PPE) code and computer number are entered. Written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Common.Controls;

namespace UICommon.Controls
{
    public class AuditoriumControl : UserControl
    {
        private readonly ComboBox _cbRegion;
        private readonly NumericTextBox _tbStationCode;
        private readonly NumericTextBox _tbPositionNumber;

        /// <summary>Set while values are put in from code, so no change event is raised for them.</summary>
        private bool _binding;

        public event Action<int> OnRegionCodeChanged = delegate { };
        public event Action<int> OnStationCodeChanged = delegate { };
        public event Action<int> OnPositionNumberChanged = delegate { };

        /// <summary>Region code to name, as last bound.</summary>
        public Dictionary<int, string> Regions { get; private set; } = new Dictionary<int, string>();

        public AuditoriumControl()
        {
            _cbRegion = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(177, 0), Width = 350 };
            _tbStationCode = new NumericTextBox { Location = new Point(177, 30), Width = 55, MaxLength = 4, Pattern = "0000", TextAlign = HorizontalAlignment.Center };
            _tbPositionNumber = new NumericTextBox { Location = new Point(177, 60), Width = 55, MaxLength = 3, Pattern = "000", TextAlign = HorizontalAlignment.Center };

            Controls.Add(new Label { Text = "Код региона", Location = new Point(0, 3), Width = 170 });
            Controls.Add(_cbRegion);
            Controls.Add(new Label { Text = "Код ППЭ", Location = new Point(0, 33), Width = 170 });
            Controls.Add(_tbStationCode);
            Controls.Add(new Label { Text = "№ компьютера", Location = new Point(0, 63), Width = 170 });
            Controls.Add(_tbPositionNumber);

            _cbRegion.SelectedIndexChanged += (s, e) =>
            {
                if (!_binding)
                    OnRegionCodeChanged(GetRegionCode());
            };
            // The codes are reported when focus leaves the box, not on every keystroke.
            _tbStationCode.Validated += (s, e) => OnStationCodeChanged(GetStationCode());
            _tbPositionNumber.Validated += (s, e) => OnPositionNumberChanged(GetPositionNumber());
        }

        public void BindRegions(Dictionary<int, string> regions)
        {
            _binding = true;
            Regions = regions;
            _cbRegion.Items.Clear();
            _cbRegion.Items.AddRange(regions.Select(r => (object)new RegionItem(r.Key, r.Value)).ToArray());
            _binding = false;
        }

        public void SetRegionCode(int regionCode)
        {
            _binding = true;
            _cbRegion.SelectedItem = _cbRegion.Items.Cast<RegionItem>().FirstOrDefault(r => r.Code == regionCode);
            _binding = false;
        }

        public void SetStationCode(int stationCode)
        {
            _tbStationCode.Value = stationCode;
        }

        public void SetPositionNumber(int positionNumber)
        {
            _tbPositionNumber.Value = positionNumber;
        }

        /// <summary>0 while no region is chosen.</summary>
        public int GetRegionCode()
        {
            return (_cbRegion.SelectedItem as RegionItem)?.Code ?? 0;
        }

        public int GetStationCode()
        {
            return _tbStationCode.Value;
        }

        public int GetPositionNumber()
        {
            return _tbPositionNumber.Value;
        }

        private class RegionItem
        {
            public RegionItem(int code, string name)
            {
                Code = code;
                Name = name;
            }

            public int Code { get; }

            public string Name { get; }

            public override string ToString()
            {
                return $"{Code:00} - {Name}";
            }
        }
    }
}
