BandBscp.exe: src/BandBscp/*.cs
	mcs -unsafe -out:$@ src/BandBscp/*.cs

test: BandBscp.exe
	sh tests/run

.PHONY: test
