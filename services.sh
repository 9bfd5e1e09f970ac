#!/usr/bin/env bash
# Starts, on 127.0.0.1, what the program needs: MariaDB (port 3307) with the schema loaded into
# the program's database (onmark), the tests' (onmark_test) and the stand-in's (onmark_server),
# OpenSSH's sshd (port 22) serving /srv/sftp over SFTP to sftpuser, and the stand-in server of
# stubs/ (built first).
# Run as root; a service already running is left as it is.
set -euo pipefail
cd "$(dirname "$0")"
DATA=/var/lib/onmark
SOCK=$DATA/mysqld.sock
mkdir -p $DATA

if ! mariadb-admin --socket=$SOCK ping >/dev/null 2>&1; then
  [ -d $DATA/db/mysql ] || mariadb-install-db --datadir=$DATA/db --user=root --auth-root-authentication-method=normal >/dev/null
  mariadbd --no-defaults --datadir=$DATA/db --socket=$SOCK --port=3307 --bind-address=127.0.0.1 \
    --lower_case_table_names=1 --user=root >$DATA/mariadb.log 2>&1 &
  for i in $(seq 60); do mariadb-admin --socket=$SOCK ping >/dev/null 2>&1 && break; sleep 1; done
fi
for db in onmark onmark_test onmark_server; do
  if [ -z "$(mariadb --socket=$SOCK -N -e "SHOW DATABASES LIKE '$db'")" ]; then
    mariadb --socket=$SOCK -e "CREATE DATABASE $db"
    mariadb --socket=$SOCK $db < src/OnMarkWin/schema.sql
  fi
done
mariadb --socket=$SOCK <<'SQL'
CREATE USER IF NOT EXISTS 'onmark'@'localhost' IDENTIFIED BY 'onmark';
CREATE USER IF NOT EXISTS 'onmark'@'127.0.0.1' IDENTIFIED BY 'onmark';
GRANT ALL ON `onmark%`.* TO 'onmark'@'localhost';
GRANT ALL ON `onmark%`.* TO 'onmark'@'127.0.0.1';
SQL

# The SFTP account of frmDownloadScriptsDataFromServer, chrooted to /srv/sftp.
id sftpuser >/dev/null 2>&1 || useradd -M -d / -s /usr/sbin/nologin sftpuser
echo 'sftpuser:<sftp-password>' | chpasswd
mkdir -p /srv/sftp /run/sshd
chmod 755 /srv/sftp
[ -f $DATA/ssh_host_ed25519_key ] || ssh-keygen -q -t ed25519 -N '' -f $DATA/ssh_host_ed25519_key
cat > $DATA/sshd_config <<CONF
ListenAddress 127.0.0.1
Port 22
HostKey $DATA/ssh_host_ed25519_key
PasswordAuthentication yes
UsePAM no
Subsystem sftp internal-sftp
Match User sftpuser
  ChrootDirectory /srv/sftp
  ForceCommand internal-sftp
CONF
pgrep -f "sshd -f $DATA/sshd_config" >/dev/null || /usr/sbin/sshd -f $DATA/sshd_config

if ! pgrep -f StandInServer.exe >/dev/null; then
  dotnet build stubs/StandInServer/StandInServer.csproj -c Release -v q -nologo >/dev/null
  nohup mono stubs/StandInServer/bin/Release/net48/StandInServer.exe >$DATA/standin.log 2>&1 &
  for i in $(seq 30); do grep -q ready $DATA/standin.log && break; sleep 1; done
  grep -q ready $DATA/standin.log || { cat $DATA/standin.log; exit 1; }
fi
