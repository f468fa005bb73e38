#!/usr/bin/env bash
# iControle: ./ideal.sh test installs what is missing, builds the solution and runs all tests.
set -euo pipefail
cd "$(dirname "$0")"

instalar() {
    local faltam=() sudo=""
    [ "$(id -u)" = 0 ] || sudo=sudo
    command -v mono >/dev/null || faltam+=(mono-complete)
    command -v xvfb-run >/dev/null || faltam+=(xvfb)
    if [ ${#faltam[@]} -gt 0 ]; then
        $sudo apt-get update -qq
        DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq "${faltam[@]}"
    fi
}

case "${1:-}" in
    test)
        instalar
        dotnet build IdealControle.sln
        xvfb-run -a dotnet test IdealControle.sln --no-build
        ;;
    *)
        echo "uso: $0 test" >&2
        exit 2
        ;;
esac
