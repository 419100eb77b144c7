all:
	mkdir -p bin
	mcs -pkg:dotnet -out:bin/ZenleLorMedia.exe stubs/*.cs
	mcs -pkg:dotnet -r:bin/ZenleLorMedia.exe -t:library -out:bin/SgLoadAirx.dll src/Plugins/SgLoadAirx/*.cs
	mcs -pkg:dotnet -r:bin/ZenleLorMedia.exe -r:bin/SgLoadAirx.dll -out:bin/Tests.exe tests/*.cs
	xvfb-run -a mono bin/Tests.exe
