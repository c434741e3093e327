/*
 * Journal entry for a user action: the action, content text, an extra data object, the local IPv4
 * address, host name and local time. Every constructor except the parameterless one stamps the
 * action, address and time at creation. The extension methods let an ActionEnum value build an
 * entry directly.
 */
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;
using Evvetia.Kege.Datasource.Data;
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;

namespace Evvetia.Kege.Datasource.Loggers
{
    [Serializable]
	public class LoggerLournal: DatasourceEnity
    {
		/// <summary>
		/// Leaves every field at its default, with no address lookup or timestamp.
		/// </summary>
		public LoggerLournal()
		{
		}

		public LoggerLournal(ActionEnum action)
		{
			Action = action;
			// Each constructor call performs two separate DNS lookups, one for the address and one
			// for the name.
			Ip = LocalIPAddress();
			HostName = LocalIPAddress(true);
			// Local time, not UTC.
			DateTimeAction = DateTime.Now;
		}

		public LoggerLournal(ActionEnum action, string content)
			: this(action)
		{
			Content = content;
		}

		/// <summary>
		/// A null content becomes an empty string; any other object is stored through its ToString.
		/// </summary>
		public LoggerLournal(ActionEnum action, object content)
			: this(action)
		{
			Content = (content ?? "").ToString();
		}

		/// <summary>
		/// Действие.
		/// </summary>
		[Description("Действие")]
		public ActionEnum Action { get; set; }

		/// <summary>
		/// Содержание действия.
		/// </summary>
		[Description("Содержание действия")]
		public string Content { get; set; }

        /// <summary>
        /// Содержание действия.
        /// </summary>
        [Description("Содержание действия")]
        public object Data { get; set; }

		/// <summary>
		/// IP адрес рабочей станции.
		/// </summary>
		[Description("IP адрес рабочей станции")]
		public string Ip { get; set; }

		/// <summary>
		/// Имя станции.
		/// </summary>
		[Description("Имя станции")]
		public string HostName { get; set; }

		/// <summary>
		/// Время выполнения действия.
		/// </summary>
		[Description("Время выполнения действия")]
		public DateTime DateTimeAction { get; set; }

		/// <summary>
		/// No constructor sets this, so it stays null until assigned.
		/// </summary>
		public LogExamInfo CurrentExam { get; set; }

		public string EvvetiaNumber { get; set; }
		public string RegistrationNumber { get; set; }

		/// <summary>
		/// Метод получает локальный IP адрес сервера.
		/// </summary>
		/// <param name="getname">Возвращает имя станции</param>
		/// <returns></returns>
		private string LocalIPAddress(bool getname = false)
		{
			// Resolves the local machine's host entry. It returns the host name when asked;
			// otherwise it returns the first IPv4 address in the list. It gives an empty string
			// when there is no IPv4 address or when the lookup throws.
			try
			{
				string LocalAddress = string.Empty;

				//получить host name
				var host = Dns.GetHostEntry(Dns.GetHostName());

				//вернуть имя станции
				if(getname)
				{
					return host.HostName;
				}

				//выбрать только IPv4 адреса участников HostName
				foreach (var address in host.AddressList)
				{
					// InterNetwork means IPv4, so IPv6 addresses are skipped.
					if (address.AddressFamily == AddressFamily.InterNetwork)
					{
						LocalAddress = address.ToString();
						break;
					}
				}

				return LocalAddress;
			}
			catch (Exception)
			{
				//Ignore;
			}
			return string.Empty;
		}
	}

    /// <summary>
    /// Fluent builders: for example, action.Set("text") gives a journal entry stamped with the
    /// current time and host.
    /// </summary>
    public static class LoggerLournalExtensions
	{
		public static LoggerLournal Set(this ActionEnum action)
		{
			return new LoggerLournal(action);
		}

		public static LoggerLournal Set(this ActionEnum action, string content)
		{
			return new LoggerLournal(action, content);
		}

		/// <summary>
		/// A call whose content has the static type string picks the string overload; any other
		/// type comes here.
		/// </summary>
		public static LoggerLournal Set(this ActionEnum action, object content)
		{
			return new LoggerLournal(action, content);
		}

        /// <summary>
        /// The content becomes Content text, while data is kept as an object without conversion.
        /// </summary>
        public static LoggerLournal Set(this ActionEnum action, object content, object data)
        {
            return new LoggerLournal(action, content) { Data = data };
        }
    }
}
