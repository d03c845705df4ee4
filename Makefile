SOURCES = src/*.cs stubs/*.cs
MCS = mcs -sdk:4.8 -nowarn:436 -r:System.Windows.Forms -r:System.Data -r:Mono.Data.Sqlite

bin/autoLogin.exe: $(SOURCES)
	mkdir -p bin
	$(MCS) -t:winexe -out:$@ $(SOURCES)
	cp -n src/Login.dll bin

run: bin/autoLogin.exe
	mono $<

test:
	rm -rf bin/test; mkdir -p bin/test; cp src/Login.dll bin/test
	$(MCS) -main:autoLogin.Tests -out:bin/test/Tests.exe $(SOURCES) tests/Tests.cs
	cd bin/test && xvfb-run -a mono Tests.exe
