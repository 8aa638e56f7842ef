#!/usr/bin/env bash
# Writes the settings that the programs read from the registry (Mono keeps it in files):
# HKLM\Software\QuariTo\Policy Patrol\5 pointing into data/ of this checkout, and the console's
# computer list (HKCU ...\5\Computers\<this machine>). Every start command runs it first.
# PP_DATA may name another data folder (the tests use their own).
set -e
root=$(cd "$(dirname "$0")" && pwd)
data=${PP_DATA:-$root/data}
bin=$root/build/bin
mkdir -p "$data"/{db,logs,temp,pickup,xslt,help,reports,pending,backup,stationery,greylist,tools,licenses,monitor,mailbackup,cr,klav}
# XSL sheets ship beside the code that loads them (<part>/xslt/); the programs read them from XsltPath.
cp "$root"/0*/xslt/*.xsl "$data/xslt/" 2>/dev/null || true
# The stationery sheets (041/stationery/) go to StationeryPath.
cp "$root"/041_*/stationery/*.xsl "$data/stationery/" 2>/dev/null || true
# The SQL scripts of the archive (017/sql/: database, tables) go to MailBackupPath, the greylist's (027/sql/) to GreylistPath.
cp "$root"/017_*/sql/*.sql "$data/mailbackup/" 2>/dev/null || true
cp "$root"/027_*/sql/*.sql "$data/greylist/" 2>/dev/null || true
# The report tables' scripts (036/sql/) go to ReportPath.
cp "$root"/036_*/sql/*.sql "$data/reports/" 2>/dev/null || true

hklm=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/quarito/policy\ patrol/5
hkcu=$HOME/.mono/registry/CurrentUser/software/quarito/policy\ patrol/5/computers/$(hostname | tr 'A-Z' 'a-z')

# value NAME TYPE VALUE: one <value> element of Mono's values.xml
value() { printf '<value name="%s"\ntype="%s">%s</value>\n' "$1" "$2" "$3"; }

mkdir -p "$hklm" "$hkcu"
{
	echo '<values>'
	value DataPath string "$data/db"
	value ProgramPath string "$bin"
	value ComponentPath string "$bin"
	value ASComponentPath string "$bin"
	value ComponentUpdatePath string "$bin/update"
	value ToolsPath string "$bin"
	value LogPath string "$data/logs"
	value TempPath string "$data/temp"
	value PickupPath string "$data/pickup"
	value PendingPath string "$data/pending"
	value AuditLogPath string "$data/logs"
	value XsltPath string "$data/xslt"
	value HelpPath string "$data/help"
	value ReportPath string "$data/reports"
	value MailBackupPath string "$data/mailbackup"
	value StationeryPath string "$data/stationery"
	value GreylistPath string "$data/greylist"
	value LicensePath string "$data/licenses"
	value CRPath string "$data/cr"
	value LocalMonitorPort string 8010
	value ProcessorInstalled string 1
	value SMTPVS1Installed string 1
	value CRInstalled string 1
	value UpdaterInstalled string 1
	value EnableDebugLogging string 1
	echo '</values>'
} > "$hklm/values.xml"
# PPE_Archiver (013) logs only while EnableDebugLogging is 1 and stores the mail backup files of ...\5\MailBackup ebpath
mkdir -p "$hklm/mailbackup" "$data/mailbackup/pending"
{
	echo '<values>'
	value ebpath string "$data/mailbackup/pending"
	echo '</values>'
} > "$hklm/mailbackup/values.xml"
# The antivirus (029) installs its key files into ...\5\AV\Klav LicensePath
mkdir -p "$hklm/av/klav"
{
	echo '<values>'
	value LicensePath string "$data/klav"
	echo '</values>'
} > "$hklm/av/klav/values.xml"
{
	echo '<values>'
	value Desc string "This computer"
	value IP string 127.0.0.1
	value Port int 23165
	value RemotePort int 8010
	value IsLocal int 1
	value AutoConnect int 1
	echo '</values>'
} > "$hkcu/values.xml"
# PP4_TblEdit (009) reads its data folder and the installed SMTP hooks and services under ...\4.0
hk40=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/quarito/policy\ patrol/4.0
mkdir -p "$hk40"
{
	echo '<values>'
	value DataPath string "$data/db"
	value SMTPVS1Installed string 1
	value UpdaterInstalled string 1
	echo '</values>'
} > "$hk40/values.xml"
echo "settings written: data in $data"
