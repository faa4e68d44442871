#!/usr/bin/env bash
# Builds the solution and runs every test under Mono inside Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build YFBook.slnx
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe bin/YFBook.Tests.dll -noshadow -parallel none -xml TestResults.xml "$@"
