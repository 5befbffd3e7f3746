#!/usr/bin/env bash
# Starts the stand-ins that the programs and the tests need, unless they already answer:
#   the quote server (quote_server.py, data in quotes.txt) on 127.0.0.1:18765, and
#   the SMTP server, Debian's aiosmtpd, on 127.0.0.1:25, keeping each mail it receives in the
#   maildir /tmp/stockreminder-mail (new mails in /tmp/stockreminder-mail/new).
here=$(cd "$(dirname "$0")" && pwd)
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
answers 18765 || nohup /usr/bin/python3 "$here/quote_server.py" >/tmp/stockreminder-quotes.log 2>&1 &
answers 25 || nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox /tmp/stockreminder-mail >/tmp/stockreminder-smtp.log 2>&1 &
for _ in $(seq 50); do
  answers 18765 && answers 25 && exit 0
  sleep 0.2
done
echo "the stand-ins did not start; see /tmp/stockreminder-*.log" >&2
exit 1
