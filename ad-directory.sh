#!/usr/bin/env bash
# Stand-in for Active Directory: Debian's slapd (apt-get install -y slapd ldap-utils) on
# 127.0.0.1, in a folder of its own, loaded with the domain corp.example of ad-directory/ (its
# schema additions and its users, groups and containers).
#   ./ad-directory.sh [start|stop]    AD_DIR (default /tmp/pp-ad), AD_PORT (default 389)
# On the LDAP port, an empty path reaches it: Mono's System.DirectoryServices sends that to
# localhost:389 unless a program's config names another server (mainsoft.directoryservices
# settings). Mono reads no LDAP://rootDSE and no LDAP://<DN> without a server (it takes the
# DN for a host). USERDNSDOMAIN=corp.example names the domain for ADSystemInfo; the console's
# import wizard reaches it only on the default port 389 (a domain controller named with or
# without a port gives no rootDSE under Mono, and the search goes to localhost:389).
# Start gives a fresh directory; the local account that started it manages it over the folder's
# ldapi socket (ldapmodify -Y EXTERNAL -H ldapi://<AD_DIR/ldapi, slashes as %2F>).
# slapd.conf rather than a cn=config folder: the root DSE file that names defaultNamingContext
# is read after the schema that defines it only in slapd.conf's order.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dir="${AD_DIR:-/tmp/pp-ad}"
port="${AD_PORT:-389}"
suffix="DC=corp,DC=example"
PATH="$PATH:/usr/sbin"

stop() {
	if [ -f "$dir/slapd.pid" ]; then
		pid="$(cat "$dir/slapd.pid")"
		kill "$pid" 2>/dev/null || true
		for i in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
		rm -f "$dir/slapd.pid"
	fi
}

case "${1:-start}" in
	stop) stop; exit 0 ;;
	start) ;;
	*) echo "usage: $0 [start|stop]" >&2; exit 2 ;;
esac

if ! command -v slapd >/dev/null || ! command -v slapadd >/dev/null || ! command -v ldapsearch >/dev/null; then
	echo "ad-directory: slapd is not installed (apt-get install -y slapd ldap-utils)" >&2
	exit 1
fi

stop
rm -rf "$dir/db"
mkdir -p "$dir/db"
printf 'dn:\ndefaultNamingContext: %s\n' "$suffix" > "$dir/rootdse.ldif"
cat > "$dir/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
include $here/ad-directory/ad.schema
modulepath /usr/lib/ldap
moduleload back_mdb
pidfile $dir/slapd.pid
rootDSE $dir/rootdse.ldif
access to * by * read
database mdb
suffix "$suffix"
rootdn "gidNumber=$(id -g)+uidNumber=$(id -u),cn=peercred,cn=external,cn=auth"
directory $dir/db
maxsize 16777216
CONF
slapadd -q -f "$dir/slapd.conf" -l "$here/ad-directory/directory.ldif"
socket="$(printf '%s' "$dir/ldapi" | sed 's|/|%2F|g')"
# the server keeps no pipe of the caller open
slapd -h "ldap://127.0.0.1:$port/ ldapi://$socket" -f "$dir/slapd.conf" </dev/null >"$dir/slapd.out" 2>&1 ||
	{ echo "ad-directory: slapd could not start on 127.0.0.1:$port (is the port taken?)" >&2; exit 1; }
for i in $(seq 50); do
	# this folder's slapd, not another server on the port; a server that takes the connection
	# and does not answer holds ldapsearch, hence the time limit
	if [ -f "$dir/slapd.pid" ] && kill -0 "$(cat "$dir/slapd.pid")" 2>/dev/null &&
		timeout 3 ldapsearch -x -LLL -H "ldap://127.0.0.1:$port/" -b "" -s base defaultNamingContext 2>/dev/null | grep -q "$suffix"; then
		exit 0
	fi
	sleep 0.1
done
echo "ad-directory: slapd did not answer on 127.0.0.1:$port" >&2
cat "$dir/slapd.out" >&2
exit 1
