MCS = mcs -sdk:4.8-api -r:System.Windows.Forms.dll -r:System.Drawing.dll -out:$@

all: bin/quavoTor.exe bin/WebCredits.dll bin/mono-webkit.dll bin/WebCreditsTests.dll

bin/quavoTor.exe: stubs/quavoTor/*.cs
	mkdir -p bin
	$(MCS) -t:winexe $^

bin/WebCredits.dll: src/*.cs bin/quavoTor.exe
	$(MCS) -t:library -r:bin/quavoTor.exe src/*.cs

bin/mono-webkit.dll: stubs/mono-webkit/*.cs
	$(MCS) -t:library -r:Mono.WebBrowser.dll $^

bin/WebCreditsTests.dll: tests/*.cs bin/WebCredits.dll
	$(MCS) -t:library -pkg:nunit -r:bin/quavoTor.exe -r:bin/WebCredits.dll tests/*.cs

test: all
	MONO_BROWSER_ENGINE=webkit xvfb-run -a nunit-console -noresult bin/WebCreditsTests.dll
