# Stand-in for the Fedorov-Wynn optimisation program of the design engine: out.fedorov sources
# the core (pfim.core.r) itself from directory.program.

# Candidate elementary designs of a response: some times from each window, within the bounds of
# the total number of samples.
pfim.candidates<-function(R)
{
  windows<-pfim.get(paste("sampwin",R,sep=""))
  nsamp<-pfim.get(paste("nsamp",R,sep=""))
  choices<-lapply(seq_along(windows),function(w) unlist(lapply(nsamp[[w]],function(n)
    if (n==0) list(numeric(0)) else combn(length(windows[[w]]),n,function(i) windows[[w]][i],simplify=F)),recursive=F))
  all<-list(numeric(0))
  for (ch in choices) all<-unlist(lapply(all,function(a) lapply(ch,function(b) sort(c(a,b)))),recursive=F)
  n<-sapply(all,length)
  all[n>=pfim.get(paste("nminpts",R,sep=""),0) & n<=pfim.get(paste("nmaxpts",R,sep=""),Inf) & n>0]
}

# Fedorov-Wynn optimisation of the proportions of the candidate elementary designs.
out.fedorov<-function(modelfile,directory,directory.program)
{
  source(file.path(directory.program,"pfim.core.r"))
  design<-pfim.design()
  resp<-pfim.letters()
  cand<-lapply(if (isTRUE(pfim.get("identical.times",F))) resp[1] else resp,pfim.candidates)
  if (length(cand)<length(resp)) cand<-lapply(cand[[1]],function(x) rep(list(x),length(resp)))
  else { grid<-expand.grid(lapply(cand,seq_along)); cand<-lapply(1:nrow(grid),function(i) lapply(1:length(resp),function(r) cand[[r]][[grid[i,r]]])) }
  dose<-design$dose[1]
  Fc<-lapply(cand,function(x) pfim.fisher(x,dose))
  P<-nrow(Fc[[1]])
  w<-rep(1/length(Fc),length(Fc))
  Mof<-function(w) Reduce("+",Map("*",w,Fc))
  for (iter in 1:1000)
  {
    Mi<-solve(Mof(w))
    d<-sapply(Fc,function(Fi) sum(diag(Mi%*%Fi)))
    k<-which.max(d)
    if (d[k]-P<1e-6*P) break
    a<-optimize(function(a) { v<-determinant((1-a)*Mof(w)+a*Fc[[k]])$modulus; if (is.finite(v)) v else -1e300 },c(0,1),maximum=T)$maximum
    w<-(1-a)*w
    w[k]<-w[k]+a
  }
  keep<-which(w>1e-3)
  w<-w[keep]/sum(w[keep])
  total<-sum(pfim.get("subjects",1))
  opt<-list(prot=lapply(seq_along(resp),function(r) lapply(cand[keep],function(x) x[[r]])),
    subjects=w*total,input=1,dose=rep(dose,length(keep)))
  M<-pfim.population(opt)
  lines<-c("##### Fedorov-Wynn optimisation #####","",
    paste("Candidate elementary designs:",length(cand),"; iterations:",iter),"",
    "Optimal elementary designs and their proportions:")
  for (i in seq_along(keep))
    lines<-c(lines,paste("  ",paste(sapply(seq_along(resp),function(r)
      paste(resp[r],": c(",paste(cand[[keep[i]]][[r]],collapse=", "),")",sep="")),collapse="; "),
      "  proportion ",signif(w[i],6),sep=""))
  pfim.write(c(lines,"",pfim.report(opt,M,paste("Evaluation of the optimal design for",total,"subjects"))))
  pfim.graph(opt)
  invisible(opt)
}
