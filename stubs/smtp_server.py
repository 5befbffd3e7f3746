#!/usr/bin/python3
"""Stand-in for the carriers' mail servers (they can't be had here), with Debian's aiosmtpd.

Listens on 127.0.0.1:25 and keeps every mail it receives in a maildir (one file a mail in new/).
Like the carriers' servers it offers STARTTLS with a certificate, here one for 127.0.0.1 that
stand-ins.sh makes and adds to Mono's trust store, and takes neither a login nor a mail before
STARTTLS. It knows no account, so it takes every login it is given.
Usage: python3 smtp_server.py certfile keyfile maildir
"""
import asyncio
import ssl
import sys

from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import SMTP, AuthResult

cert, key, maildir = sys.argv[1:4]
context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.load_cert_chain(cert, key)
# Mono's SmtpClient asks for TLS 1.0 alone, which OpenSSL 3 refuses at its default security level.
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
loop = asyncio.new_event_loop()
server = loop.run_until_complete(loop.create_server(
    lambda: SMTP(Mailbox(maildir), tls_context=context, require_starttls=True,
                 authenticator=lambda *login: AuthResult(success=True)),
    "127.0.0.1", 25))
loop.run_forever()
