#!/bin/sh
# Stands in for vCenter's directory (ADAM): starts Debian's slapd on 127.0.0.1:${ADAM_PORT:-3890}
# with its own data dir (${ADAM_DIR:-/tmp/adam}), seeded from seed.ldif. Stop: kill $(cat $ADAM_DIR/slapd.pid)
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${ADAM_DIR:-/tmp/adam}; port=${ADAM_PORT:-3890}
[ -f "$dir/slapd.pid" ] && kill "$(cat "$dir/slapd.pid")" 2>/dev/null && sleep 1
rm -rf "$dir"; mkdir -p "$dir/db"
cat > "$dir/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include $here/adam.schema
modulepath /usr/lib/ldap
moduleload back_mdb
pidfile $dir/slapd.pid
database mdb
maxsize 10485760
suffix "dc=virtualcenter,dc=vmware,dc=int"
rootdn "cn=admin,dc=virtualcenter,dc=vmware,dc=int"
rootpw admin
directory $dir/db
access to attrs=userPassword by self read by anonymous auth by * none
access to * by users read by * none
CONF
slapadd -f "$dir/slapd.conf" -l "$here/seed.ldif"
slapd -f "$dir/slapd.conf" -h "ldap://127.0.0.1:$port/"
for i in 1 2 3 4 5 6 7 8 9 10; do [ -f "$dir/slapd.pid" ] && break; sleep 0.5; done
echo "ADAM stand-in on ldap://127.0.0.1:$port/ (pid $(cat "$dir/slapd.pid"))"
