#!/usr/bin/env bash
# iControle: ./ideal.sh test installs what is missing, starts MariaDB, builds the solution and runs
# all tests against a database of their own, made afresh; ./ideal.sh start does the same setup,
# creates the program's database when it is missing, builds and runs the program on $DISPLAY;
# ./ideal.sh exemplo runs the library example against that same database.
set -euo pipefail
cd "$(dirname "$0")"
sudo=""
[ "$(id -u)" = 0 ] || sudo=sudo

instalar() {
    local faltam=()
    command -v mono >/dev/null || faltam+=(mono-complete)
    command -v xvfb-run >/dev/null || faltam+=(xvfb)
    command -v mariadbd >/dev/null || faltam+=(mariadb-server mariadb-client)
    /sbin/ldconfig -p | grep -q libmp3lame.so.0 || faltam+=(libmp3lame0)
    if [ ${#faltam[@]} -gt 0 ]; then
        $sudo apt-get update -qq
        # No service is started by the packages (there is no init here): policy-rc.d refuses it.
        printf '#!/bin/sh\nexit 101\n' | $sudo tee /usr/sbin/policy-rc.d >/dev/null
        $sudo chmod +x /usr/sbin/policy-rc.d
        DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq --no-install-recommends "${faltam[@]}"
        $sudo rm -f /usr/sbin/policy-rc.d
    fi
}

banco_iniciar() {
    if ! $sudo mariadb-admin ping >/dev/null 2>&1; then
        $sudo mkdir -p /run/mysqld
        $sudo chown mysql:mysql /run/mysqld
        [ -d /var/lib/mysql/mysql ] || $sudo mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
        $sudo sh -c 'mariadbd --user=mysql --datadir=/var/lib/mysql --socket=/run/mysqld/mysqld.sock --bind-address=127.0.0.1 --port=3306 --pid-file=/run/mysqld/mysqld.pid >/tmp/icontrole-mariadb.log 2>&1 &'
        for _ in $(seq 1 60); do $sudo mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
    fi
    $sudo mariadb -uroot -e "
        create user if not exists 'icontrole'@'localhost' identified by 'icontrole';
        create user if not exists 'icontrole'@'127.0.0.1' identified by 'icontrole';
        grant all on icontrole.* to 'icontrole'@'localhost';
        grant all on icontrole.* to 'icontrole'@'127.0.0.1';
        grant all on icontrole_teste.* to 'icontrole'@'localhost';
        grant all on icontrole_teste.* to 'icontrole'@'127.0.0.1';"
}

# banco_criar NAME: creates the database and loads the schema (004_IdealControleDados/sql).
banco_criar() {
    $sudo mariadb -uroot -e "create database $1 character set utf8mb4 collate utf8mb4_unicode_ci"
    $sudo mariadb -uroot "$1" < 004_IdealControleDados/sql/IdealControle.sql
}

case "${1:-}" in
    test)
        instalar
        banco_iniciar
        $sudo mariadb -uroot -e "drop database if exists icontrole_teste"
        banco_criar icontrole_teste
        dotnet build IdealControle.sln
        xvfb-run -a dotnet test IdealControle.sln --no-build
        ;;
    start)
        instalar
        banco_iniciar
        [ -n "$($sudo mariadb -uroot -N -e "show databases like 'icontrole'")" ] || banco_criar icontrole
        dotnet build 003_IdealControleWindows/IdealControle.csproj
        MONO_IOMAP=all mono 003_IdealControleWindows/bin/Debug/net48/IdealControle.exe
        ;;
    exemplo)
        instalar
        banco_iniciar
        [ -n "$($sudo mariadb -uroot -N -e "show databases like 'icontrole'")" ] || banco_criar icontrole
        dotnet build exemplo/Exemplo.csproj
        xvfb-run -a mono exemplo/bin/Debug/net48/Exemplo.exe
        ;;
    *)
        echo "uso: $0 test|start|exemplo" >&2
        exit 2
        ;;
esac
