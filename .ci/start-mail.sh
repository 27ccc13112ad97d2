# Mail peers for the mail tests (sourced by .ci/run): dovecot with IMAP and POP3 on loopback
# from a scratch config (one passwd-file user, maildir the tests fill) and an SMTP peer
# (aiosmtpd) that asks for AUTH and writes each message it takes into a spool folder.
apt-get install -y -qq dovecot-imapd dovecot-pop3d python3-aiosmtpd >/dev/null
MAIL_ROOT="$(mktemp -d /tmp/ci-mail.XXXXXX)"
source "$(dirname "${BASH_SOURCE[0]}")/lib.sh"
export MAIL_SERVER=127.0.0.1
export MAIL_IMAP_PORT="$(free_port)" MAIL_POP3_PORT="$(free_port)" MAIL_SMTP_PORT="$(free_port)"
export MAIL_USER=tester MAIL_PASSWORD="pw-$RANDOM$RANDOM"
export MAIL_MAILDIR="$MAIL_ROOT/maildir" MAIL_SMTP_SPOOL="$MAIL_ROOT/spool"
chmod 755 "$MAIL_ROOT"
mkdir -p "$MAIL_MAILDIR"/{cur,new,tmp} "$MAIL_SMTP_SPOOL" "$MAIL_ROOT/run" "$MAIL_ROOT/home"
# The mail processes run as nobody; the tests (root) write into the maildir.
chmod -R 777 "$MAIL_MAILDIR" "$MAIL_ROOT/home"
echo "$MAIL_USER:{PLAIN}$MAIL_PASSWORD:65534:65534::$MAIL_ROOT/home::" > "$MAIL_ROOT/passwd"
cat > "$MAIL_ROOT/dovecot.conf" <<CONF
protocols = imap pop3
listen = 127.0.0.1
base_dir = $MAIL_ROOT/run
state_dir = $MAIL_ROOT/run
log_path = $MAIL_ROOT/dovecot.log
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain
mail_location = maildir:$MAIL_MAILDIR
pop3_uidl_format = %08Xu%08Xv
passdb {
  driver = passwd-file
  args = $MAIL_ROOT/passwd
}
userdb {
  driver = passwd-file
  args = $MAIL_ROOT/passwd
}
service imap-login {
  inet_listener imap {
    address = 127.0.0.1
    port = $MAIL_IMAP_PORT
  }
  inet_listener imaps {
    port = 0
  }
}
service pop3-login {
  inet_listener pop3 {
    address = 127.0.0.1
    port = $MAIL_POP3_PORT
  }
  inet_listener pop3s {
    port = 0
  }
}
CONF
dovecot -F -c "$MAIL_ROOT/dovecot.conf" >"$MAIL_ROOT/dovecot.out" 2>&1 &
cat > "$MAIL_ROOT/smtp.py" <<'PY'
import os, sys, time, uuid
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

port, user, password, spool = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]

def authenticator(server, session, envelope, mechanism, auth_data):
    ok = auth_data.login.decode() == user and auth_data.password.decode() == password
    return AuthResult(success=ok, handled=False)

class Spool:
    async def handle_DATA(self, server, session, envelope):
        with open(os.path.join(spool, uuid.uuid4().hex + ".eml"), "wb") as f:
            f.write(envelope.original_content)
        return "250 OK"

Controller(Spool(), hostname="127.0.0.1", port=port, authenticator=authenticator,
           auth_required=True, auth_require_tls=False).start()
while True:
    time.sleep(3600)
PY
/usr/bin/python3 "$MAIL_ROOT/smtp.py" "$MAIL_SMTP_PORT" "$MAIL_USER" "$MAIL_PASSWORD" "$MAIL_SMTP_SPOOL" >"$MAIL_ROOT/smtp.log" 2>&1 &
wait_port "$MAIL_IMAP_PORT"
wait_port "$MAIL_POP3_PORT"
wait_port "$MAIL_SMTP_PORT"
