/*
 * Handles mail commands: the MAIL operation reads SMTP server settings from the first row of the
 * command's first table and sends a fixed HTML test message to the address carried in cmd.name,
 * labelled with the current user's name.
 */
using MelvoRix.Mail;
using LanvoRo;
using System.Data;

namespace QuateNo.Mail
{
    internal class BOMail : AisBusinessObject
    {
        public override AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AisBOResult boRes = null;
            // The base Execute runs before the dispatch.
            base.Execute(cmd, customData);

            switch (cmd.op)
            {
              
                case LanvoRoCmdOperationTypesEnum.MAIL:
                    boRes = SendMail(cmd.name, cmd.DataSet, customData);
                    break;

                default:
                    throw new PridalinException(LanvoRoErrorTypesEnum.BadInput, string.Empty, string.Format("BOMail op type not implemented: {0}", cmd.op.ToString()));
            }

            return boRes;
        }     

        public override void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
   
        }

        /// <summary>
        /// dataSet must hold at least one table with one row; the mail client is disposed after
        /// sending, and null is returned, so Execute yields null for MAIL.
        /// </summary>
        private AisBOResult SendMail(string mailAddress, DataSet dataSet, AisCustomData customData)
        {
            RowNmSmtpServers smtpServersSettings = new RowNmSmtpServers(dataSet.Tables[0].Rows[0]);
       
            using (PridalinMail mail = new PridalinMail())
            {
                mail.InitSmtpClient(smtpServersSettings);    
                mail.SendMessage("Test",
                    "office@garlatix-broker.example", "Crystal Broker",
                    mailAddress, CurrentUser.Name,
                    "This is a test mail from <strong>Crystal Broker</strong>",
                    null, null, null, true);
            }
            
            return null;
        }
    }
}
