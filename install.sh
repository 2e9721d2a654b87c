#!/usr/bin/env bash
# Installs what the program and its tests need on Debian 12 (as root).
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y mono-devel libgdiplus xvfb xauth r-base-core r-cran-desolve r-cran-numderiv r-cran-nlme
R CMD INSTALL stubs/odesolve
