/*
 * Mail option enumerations with explicit numeric values; an unknown protocol is -1.
 */
namespace SOLRITO.Utils.Mail
{
	public enum DeliveryMethod
	{
		Network = 1,
		IIS = 2,
		Directory = 3
	}

	public enum MailProtocol
	{
		POP3 = 1,
		IMAP = 2,
		SMTP = 3,
		Unknown = -1
	}

	public enum MailPriority
	{
		High = 2,
		Normal = 0,
		Low = 1
	}
}
