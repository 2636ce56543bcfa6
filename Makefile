MCS = mcs -sdk:4.8-api -r:System.Windows.Forms.dll -r:System.Drawing.dll

all: bin/quavoTor.exe bin/WebCredits.dll

bin/quavoTor.exe: stubs/quavoTor/*.cs
	mkdir -p bin
	$(MCS) -t:winexe -out:$@ $^

bin/WebCredits.dll: src/*.cs bin/quavoTor.exe
	$(MCS) -t:library -out:$@ -r:bin/quavoTor.exe src/*.cs
