#!/usr/bin/env bash
# Starts what the program needs on this machine, once: Debian's openssh-server on 127.0.0.1:2222 with its
# own config, host key and a generated client key (.run/), and, with "sql", the SQL Server stand-in on
# 127.0.0.1:14333 over .run/degreeplanner.db (made from sql/ on first start). The ports match src/App.config.
set -eu
cd "$(dirname "$0")/.."
run="$PWD/.run"
mkdir -p "$run" /run/sshd
[ -f "$run/host_key" ] || ssh-keygen -q -t rsa -b 2048 -N "" -f "$run/host_key"
[ -f "$run/client_key" ] || ssh-keygen -q -t rsa -b 2048 -m PEM -N "" -f "$run/client_key"
cp "$run/client_key.pub" "$run/authorized_keys"
cat > "$run/sshd_config" <<CONF
Port 2222
ListenAddress 127.0.0.1
HostKey $run/host_key
AuthorizedKeysFile $run/authorized_keys
PidFile $run/sshd.pid
UsePAM no
StrictModes no
PasswordAuthentication no
PermitRootLogin prohibit-password
AllowTcpForwarding yes
LogLevel DEBUG
CONF
if ! { [ -f "$run/sshd.pid" ] && kill -0 "$(cat "$run/sshd.pid")" 2>/dev/null; }; then
  /usr/sbin/sshd -f "$run/sshd_config" -E "$run/sshd.log"
fi
if [ "${1:-}" = sql ] && ! { [ -f "$run/sql.pid" ] && kill -0 "$(cat "$run/sql.pid")" 2>/dev/null; }; then
  nohup mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe 14333 sql/schema.sql sql/data.sql "$run/degreeplanner.db" planner 'Pl4nner!' > "$run/sql.log" 2>&1 &
  echo $! > "$run/sql.pid"
  sleep 2
fi
