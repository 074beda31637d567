#!/bin/bash
# Builds everything, then runs the tests a group at a time: each run is one process with its own
# manager (tests/manager/ManagerFixture.cs), so the groups don't see each other's hosts, agents and settings.
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build pxe.sln
# The filter matches without case, so each name ends with its dot.
for g in tests.pxeutil_. tests.vpxecmd_. tests.ucsvcd. tests.manager. tests.repository. tests.blades. tests.hosts. tests.agent. \
         PageChecksTests. PluginLoadTests. RepositoryJobTests. SettingsJobTests. AgentJobTests. HostWizardTests. HostActionTests. PatchImportConvertTests.; do
    xvfb-run -a dotnet test tests/tests.csproj --no-build --filter "FullyQualifiedName~$g"
done
