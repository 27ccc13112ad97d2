# Sourced by .ci/run: installs and starts the SFTP, network and LDAP peers on 127.0.0.1
# (sshd with internal-sftp, slapd, python3 -m http.server), each from a scratch config under a
# temp folder, and exports the settings the tests read.
apt-get install -y -qq openssh-server slapd ldap-utils python3 >/dev/null
NET_TMP="$(mktemp -d /tmp/solrito-net.XXXXXX)"
chmod 755 "$NET_TMP"
source "$(dirname "${BASH_SOURCE[0]}")/lib.sh"

# --- SFTP: a password user plus two ed25519 client keys (one with a pass phrase) ---
SFTP_USER=solritosftp
SFTP_PASS="pw-$RANDOM$RANDOM"
id "$SFTP_USER" >/dev/null 2>&1 || useradd -M -d "$NET_TMP" -s /bin/sh "$SFTP_USER"
echo "$SFTP_USER:$SFTP_PASS" | chpasswd
mkdir -p /run/sshd "$NET_TMP/sftp"
chmod 755 "$NET_TMP/sftp"
ssh-keygen -q -t ed25519 -N '' -f "$NET_TMP/host_ed25519"
ssh-keygen -q -t ed25519 -N '' -f "$NET_TMP/client_key"
# SSH.NET 2020.0.2 reads a key with a pass phrase encrypted by aes256-cbc, not the default aes256-ctr.
ssh-keygen -q -t ed25519 -Z aes256-cbc -N 'key-phrase' -f "$NET_TMP/client_key_pp"
cat "$NET_TMP/client_key.pub" "$NET_TMP/client_key_pp.pub" > "$NET_TMP/authorized_keys"
chmod 644 "$NET_TMP/authorized_keys"
SFTP_PORT="$(free_port)"
cat > "$NET_TMP/sshd_config" <<EOF
Port $SFTP_PORT
ListenAddress 127.0.0.1
HostKey $NET_TMP/host_ed25519
PidFile $NET_TMP/sshd.pid
AuthorizedKeysFile $NET_TMP/authorized_keys
StrictModes no
UsePAM no
PasswordAuthentication yes
PubkeyAuthentication yes
AllowUsers $SFTP_USER
Subsystem sftp internal-sftp
ForceCommand internal-sftp
EOF
/usr/sbin/sshd -D -f "$NET_TMP/sshd_config" -E "$NET_TMP/sshd.log" &
wait_port "$SFTP_PORT"
export SOLRITO_SFTP_HOST=127.0.0.1 SOLRITO_SFTP_PORT="$SFTP_PORT" SOLRITO_SFTP_USER="$SFTP_USER" \
  SOLRITO_SFTP_PASSWORD="$SFTP_PASS" SOLRITO_SFTP_DIR="$NET_TMP/sftp" \
  SOLRITO_SFTP_KEY="$NET_TMP/client_key" SOLRITO_SFTP_KEY_PP="$NET_TMP/client_key_pp" \
  SOLRITO_SFTP_KEY_PASSPHRASE=key-phrase

# --- LDAP: slapd with one mdb database, the objectCategory attribute and two users ---
LDAP_PORT="$(free_port)"
LDAP_BASE="dc=solrito,dc=test"
LDAP_PASS="ldap-$RANDOM$RANDOM"
mkdir -p "$NET_TMP/ldap/db"
cat > "$NET_TMP/ldap/extra.schema" <<'EOF'
attributetype ( 1.3.6.1.4.1.4203.666.11.70.1 NAME 'objectCategory'
  EQUALITY caseIgnoreMatch SUBSTR caseIgnoreSubstringsMatch
  SYNTAX 1.3.6.1.4.1.1466.115.121.1.15 )
objectclass ( 1.3.6.1.4.1.4203.666.11.70.2 NAME 'categorized' AUXILIARY MAY objectCategory )
EOF
cat > "$NET_TMP/ldap/slapd.conf" <<EOF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
include $NET_TMP/ldap/extra.schema
pidfile $NET_TMP/ldap/slapd.pid
modulepath /usr/lib/ldap
moduleload back_mdb
database mdb
suffix "$LDAP_BASE"
rootdn "cn=admin,$LDAP_BASE"
rootpw $LDAP_PASS
directory $NET_TMP/ldap/db
EOF
cat > "$NET_TMP/ldap/data.ldif" <<EOF
dn: $LDAP_BASE
objectClass: dcObject
objectClass: organization
o: solrito
dc: solrito

dn: cn=alice,$LDAP_BASE
objectClass: inetOrgPerson
objectClass: categorized
objectCategory: User
cn: alice
sn: Alice
mail: alice@solrito.test
userPassword: alice-pw

dn: cn=bob,$LDAP_BASE
objectClass: inetOrgPerson
objectClass: categorized
objectCategory: User
cn: bob
sn: Bob
userPassword: bob-pw
EOF
slapadd -q -f "$NET_TMP/ldap/slapd.conf" -l "$NET_TMP/ldap/data.ldif"
/usr/sbin/slapd -f "$NET_TMP/ldap/slapd.conf" -h "ldap://127.0.0.1:$LDAP_PORT/"
wait_port "$LDAP_PORT"
export SOLRITO_LDAP_HOST=127.0.0.1 SOLRITO_LDAP_PORT="$LDAP_PORT" SOLRITO_LDAP_BASE="$LDAP_BASE" \
  SOLRITO_LDAP_USER="cn=alice,$LDAP_BASE" SOLRITO_LDAP_PASSWORD=alice-pw

# --- HTTP: python3 -m http.server serving a scratch folder ---
HTTP_PORT="$(free_port)"
mkdir -p "$NET_TMP/www"
echo "hello from http.server" > "$NET_TMP/www/hello.txt"
python3 -m http.server "$HTTP_PORT" --bind 127.0.0.1 --directory "$NET_TMP/www" >"$NET_TMP/http.log" 2>&1 &
wait_port "$HTTP_PORT"
export SOLRITO_HTTP_URL="http://127.0.0.1:$HTTP_PORT/"
