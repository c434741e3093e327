using System;
using System.Drawing;
using System.Windows.Forms;
using AutoMapper;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Crypto.Interfaces;
using Evvetia.Crypto.UI;
using Evvetia.Crypto.UI.Entities;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.ValidationMessage;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Result of the last token check.
    /// </summary>
    public enum TokenState
    {
        NotChecked,
        Checked,
        Error
    }

    /// <summary>
    /// Проверка токена члена ГЭК. The button opens the token login; a good login raises
    /// TokenValidated, anything else raises SetMessage with the reason. Unless IgnoreKey is set,
    /// an access key must be loaded first. With LoadContainer set, the token's container is kept
    /// as the station's crypto container.
    /// </summary>
    public class TokenValidationControl : UserControl
    {
        /// <summary>
        /// Message codes: no access key loaded, token check failed.
        /// </summary>
        private const int NoKeyCode = 901;
        private const int TokenErrorCode = 902;

        public Button btn_RefreshToken;
        private readonly LinkLabel _lnkChangeKey;
        private readonly Label _lblState;
        private bool _ignoreKey;

        public event Action TokenValidated = () => { };
        public event Action<EvvetiaValidatorMessage> SetMessage = (m) => { };
        public event Action ChangeKey = () => { };

        public TokenValidationControl()
        {
            Height = 40;
            btn_RefreshToken = new Button
            {
                Text = "Обновить информацию о токене",
                Size = new Size(260, 30),
                Margin = new Padding(3, 4, 10, 3),
                UseVisualStyleBackColor = true
            };
            btn_RefreshToken.Click += (s, e) => CheckToken();
            _lnkChangeKey = new LinkLabel
            {
                Text = "Изменить ключ доступа к ЭМ",
                AutoSize = true,
                Margin = new Padding(3, 11, 10, 3)
            };
            _lnkChangeKey.LinkClicked += (s, e) => ChangeKey();
            _lblState = new Label
            {
                AutoSize = true,
                Margin = new Padding(3, 11, 3, 3)
            };
            var panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                WrapContents = false,
                BackColor = Color.Transparent
            };
            panel.Controls.Add(btn_RefreshToken);
            panel.Controls.Add(_lnkChangeKey);
            panel.Controls.Add(_lblState);
            Controls.Add(panel);
            Setup();
        }

        public TokenState TokenState { get; private set; }

        /// <summary>
        /// Keep the token's container for the work that follows (decryption, export).
        /// </summary>
        public bool LoadContainer { get; set; }

        /// <summary>
        /// Check the token without an access key; the link to change the key is hidden then.
        /// </summary>
        public bool IgnoreKey
        {
            get { return _ignoreKey; }
            set
            {
                _ignoreKey = value;
                _lnkChangeKey.Visible = !value;
            }
        }

        /// <summary>
        /// Shows the state of the last check; the step clears its status lines with it, so a good
        /// check stays good.
        /// </summary>
        public void Setup()
        {
            _lblState.Text = TokenState == TokenState.Checked ? "Токен члена ГЭК проверен" : "Токен члена ГЭК не проверен";
            _lblState.ForeColor = TokenState == TokenState.Error ? Color.Red : Color.Black;
        }

        private void CheckToken()
        {
            TokenState = TokenState.NotChecked;
            if (!IgnoreKey && Core.Loggers.Events.GetSymmetricKeyContainer() == null)
            {
                Fail(NoKeyCode);
                return;
            }

            CheckTokenState state;
            try
            {
                state = AutofacBuilder.Get<LogInFormService>().ShowDialog(false, Handle, true).State;
            }
            catch (Exception e)
            {
                AutofacBuilder.Get<ILogger>().Error(e, true);
                Fail(TokenErrorCode);
                return;
            }

            if (state != CheckTokenState.Success)
            {
                Fail(TokenErrorCode);
                return;
            }

            if (LoadContainer)
            {
                var container = Mapper.Map<SelectedCspContainer>(AutofacBuilder.Get<ICryptoService>().GetContainer);
                AutofacBuilder.Get<IConfigurator>().Crypto.SetContainer(container);
            }
            TokenState = TokenState.Checked;
            _lblState.Text = "Токен члена ГЭК проверен";
            _lblState.ForeColor = Color.Black;
            TokenValidated();
        }

        private void Fail(int code)
        {
            TokenState = TokenState.Error;
            _lblState.Text = "Токен члена ГЭК не проверен";
            _lblState.ForeColor = Color.Red;
            SetMessage(EvvetiaValidatorMessage.GetByCode(code));
        }
    }
}
