/*
 * Declares what a mailbox is used for and which mail server role is meant, with user mail and
 * internal relay as the zero defaults.
 */
using System;

namespace TorroZo.Common.Messaging;

[Flags]
public enum MailUsePurpose
{
    UserMail = 0,
    SalesSupport = 10,
    TechnicalSupport = 20,
    CustomerSupport = 30,
    GeneralSupport = 40,

    TorroZoNotifications = 100
}

[Flags]
public enum TorroZoMailServerPurpose
{
    InternalSmtpRelay = 0,
    Smtp = 10,
    Imap = 20,
    Pop = 30
}
