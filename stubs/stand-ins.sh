#!/usr/bin/env bash
# Starts the stand-ins that the programs and the tests need, unless they already answer:
#   the quote server (quote_server.py, data in quotes.txt) on 127.0.0.1:18765, and
#   the SMTP server (smtp_server.py, on Debian's aiosmtpd) on 127.0.0.1:25, keeping each mail it
#   receives in the maildir /tmp/stockreminder-mail (new mails in /tmp/stockreminder-mail/new).
# The SMTP server takes mail only after STARTTLS, with a certificate for 127.0.0.1 that is made
# once in /tmp/stockreminder-tls and added to this user's Mono trust store.
here=$(cd "$(dirname "$0")" && pwd)
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
answers 18765 || nohup /usr/bin/python3 "$here/quote_server.py" >/tmp/stockreminder-quotes.log 2>&1 &
tls=/tmp/stockreminder-tls
[ -f "$tls/cert.pem" ] || { mkdir -p "$tls" && openssl req -x509 -newkey rsa:2048 -nodes -days 3650 \
  -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 -keyout "$tls/key.pem" -out "$tls/cert.pem" 2>/dev/null; }
cert-sync --quiet --user "$tls/cert.pem" >/dev/null
answers 25 || nohup /usr/bin/python3 "$here/smtp_server.py" "$tls/cert.pem" "$tls/key.pem" /tmp/stockreminder-mail >/tmp/stockreminder-smtp.log 2>&1 &
for _ in $(seq 50); do
  answers 18765 && answers 25 && exit 0
  sleep 0.2
done
echo "the stand-ins did not start; see /tmp/stockreminder-*.log" >&2
exit 1
